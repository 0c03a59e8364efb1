// Stand-in for the outside "sonic.Debugger" logging library, which no package registry serves:
// SingleLogger appends each logged exception, with a time stamp, to a log file in the temp folder.
using System;
using System.IO;

namespace sonic.Debugger
{
    public class ExecuteTimeStamper
    {
        public enum TimeStampMode { DATA_TIME }
    }

    public class SingleLogger
    {
        private static readonly SingleLogger instance = new SingleLogger();

        public static SingleLogger getInstance()
        {
            return instance;
        }

        public void appendLog2File(Exception e, ExecuteTimeStamper.TimeStampMode mode)
        {
            lock (this)
            {
                File.AppendAllText(Path.Combine(Path.GetTempPath(), "SingleLogger.log"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + e + Environment.NewLine);
            }
        }
    }
}
