/*
 * Appends a timestamped line to a file for the current day under log in the program directory.
 */
using System;
using System.IO;

namespace CommTools
{
    /// <summary>
    /// 日志：每天一个文件，位于 log 目录
    /// </summary>
    public static class Log
    {
        private static readonly object locker = new object();

        public static void WriteLog(string msg)
        {
            // Any failure is swallowed, so logging never throws to the caller.
            try
            {
                // The lock stops concurrent writers in this process from interleaving their
                // appends.
                lock (locker)
                {
                    string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log");
                    Directory.CreateDirectory(dir);
                    File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyy-MM-dd") + ".log"),
                        DateTime.Now.ToString("HH:mm:ss.fff") + " " + msg + Environment.NewLine);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
