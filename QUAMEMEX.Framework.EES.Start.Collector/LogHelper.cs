/*
 * Appends a timestamped line to Collector.log beside the executable.
 */
using System;
using System.IO;

namespace QUAMEMEX.Framework.Public.Log
{
    /// <summary>
    /// 日志：写到程序所在目录的 Collector.log
    /// </summary>
    public static class LogHelper
    {
        /// <summary>
        /// 追加一行带时间的日志
        /// </summary>
        public static void WriteLog(string message)
        {
            // AppendAllText creates the file if needed; it opens and closes the file on every
            // call.
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Collector.log"),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
        }
    }
}
