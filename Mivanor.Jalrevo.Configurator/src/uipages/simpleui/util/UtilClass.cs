using System;
using System.IO;

namespace mivanor.jalrevo.uipages.simpleui.util
{
    /// <summary>
    /// Keeps the errors that the daemons and pages catch in ErrorLog.txt of the working folder.
    /// </summary>
    public class UtilClass
    {
        public static readonly string ErrorLogFile = "ErrorLog.txt";

        /// <summary>
        /// Appends the time and the exception text. A log that cannot be written is skipped, so
        /// the caller's thread goes on.
        /// </summary>
        public static void logError(Exception ex)
        {
            try
            {
                lock (ErrorLogFile)
                {
                    File.AppendAllText(Path.Combine(ConfigurationFile.getWorkingFolder().FullName, ErrorLogFile),
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + ex + Environment.NewLine);
                }
            }
            catch (Exception) { }
        }
    }
}
