/*
 * Writes one line to standard error that joins the level, sender, message and exception text.
 */
using System;

namespace Installer.InstallerUtil
{
    public static class GlobalLog
    {
        public enum LogLevel
        {
            Error
        }

        public static void Log(object sender, LogLevel level, string message, Exception exception)
        {
            Console.Error.WriteLine("{0} {1}: {2} {3}", level, sender, message, exception);
        }
    }
}
