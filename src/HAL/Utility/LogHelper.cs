using System;

namespace GARDENOR.MaxSign.HAL.Interface.Utility
{
    /// <summary>
    /// Who a log line is meant for.
    /// </summary>
    public enum LogDisplay
    {
        ToUser
    }

    /// <summary>
    /// Writes log lines to standard error.
    /// </summary>
    public static class LogHelper
    {
        public static void DebugUpper(Exception ex, LogDisplay display)
        {
            Console.Error.WriteLine($"[{display}] {ex.Message}");
        }
    }
}
