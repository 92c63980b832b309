namespace ToolCore
{
    public static class StringExtensions
    {
        /// <summary>
        /// "12.7".stringToInt() == ToolStatics.stringToInt("12.7").
        /// </summary>
        public static int stringToInt(this string str)
        {
            return ToolStatics.stringToInt(str);
        }
    }
}
