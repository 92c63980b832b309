/*
 * Static shortcuts over LogHelper.Instance: Warn logs at the Info (Debug) level, and Error and
 * Fatal both log the exception text, then four dashes and msg.
 */
using System;

namespace ToolCore
{
    public class Logger
    {
        static Logger()
        {
        }

        public static void Info(string msg)
        {
            LogHelper.Instance.Info(msg);
        }
        public static void Warn(string msg)
        {
            LogHelper.Instance.Info(msg);
        }

        public static void Error(Exception ex, string msg = "")
        {
            LogHelper.Instance.Error(ex.ToString() + "----" + msg);
        }

        public static void Fatal(Exception ex, string msg = "")
        {
            LogHelper.Instance.Error(ex.ToString() + "----" + msg);
        }
    }
}
