// Stand-in for the maker's logging (Fpi.Log), which cannot be had: appends dated lines to the output
// folder's log\<date>.log.
using System;
using System.IO;

namespace Fpi.Log
{
    public static class LogUtil
    {
        private static readonly object sync = new object();

        private static string LogPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log"); }
        }

        public static void Error(string message)
        {
            Write("Error", "", message);
        }

        public static void Error(string type, string message)
        {
            Write("Error", type, message);
        }

        public static void Info(string message)
        {
            Write("Info", "", message);
        }

        public static void Info(string type, string message)
        {
            Write("Info", type, message);
        }

        public static void Debug(string type, string message)
        {
            Write("Debug", type, message);
        }

        private static void Write(string level, string type, string message)
        {
            DateTime now = DateTime.Now;
            lock (sync)
            {
                Directory.CreateDirectory(LogPath);
                File.AppendAllText(Path.Combine(LogPath, now.ToString("yyyy-MM-dd") + ".log"),
                    string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}: {3}\r\n", now, level, type, message));
            }
        }
    }
}
