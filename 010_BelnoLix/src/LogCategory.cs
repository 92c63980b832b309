namespace BelnoLix
{
    /// <summary>
    /// Log kinds passed to the view models' SendLog(string, int).
    /// </summary>
    public static class LogCategory
    {
        public const int OK = 2;
        public const int NG = 3;
    }
}
