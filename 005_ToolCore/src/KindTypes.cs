namespace ToolCore
{
    /// <summary>
    /// Log line kinds (TextLog.NType), always cast to int: 0 normal, 1 start, 2 information in
    /// green, 3 warning in red, 4 overall pass, 5 overall fail.
    /// </summary>
    public enum LogType
    {
        Information = 0,
        Start = 1,
        Ftpinfo = 2,
        Warn = 3,
        Caution = 3,
        Pass = 4,
        Error = 5,
        Question_Method_and_Hint = 6
    }

    /// <summary>
    /// Log line kinds of the debug runs (cast to int).
    /// </summary>
    public enum RunLoginType
    {
        whiteMsg = 2,
        redMsg = 3
    }

    /// <summary>
    /// Log line kinds passed uncast to int parameters.
    /// </summary>
    public static class MessageType3
    {
        public const int Pass = 2;
        public const int MsgRed = 3;
    }

    /// <summary>
    /// Values of UserModel.Rank (1 = super administrator; a server login needs Rank &gt; 0).
    /// </summary>
    public static class Rank1
    {
        public const int Standard2 = 2;
        public const int Familiar = 3;
        public const int Production = 4;
    }

    /// <summary>
    /// The device kind, i.e. the int DevType (ClassAppConfig.DevType): 0 = devices reached over
    /// HTTP / VNCIU (IPC, network, base station), 1 = EasyCam devices (VideoRenderer), 2 = P2P.
    /// DebugProbeType and EnumDevType name the same values.
    /// </summary>
    public enum DevCategory
    {
        IPNC = 0,
        P2P = 2
    }

    public enum DebugProbeType
    {
        NetWork = DevCategory.IPNC,
        P2P = DevCategory.P2P
    }

    public enum EnumDevType
    {
        Basestation = DevCategory.IPNC,
        P2P = DevCategory.P2P
    }
}
