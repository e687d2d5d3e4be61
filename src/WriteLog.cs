/*
 * Appends a timestamped, tab-separated line to Log/yyyy-MM-dd.log under the program folder,
 * creating the folder when needed. A static lock keeps writers in this process from interleaving.
 */
using System;
using System.IO;

namespace GarbeLia
{
    /// <summary>
    /// 运行日志，按天写在程序目录的Log文件夹下
    /// </summary>
    public static class WriteLog
    {
        private static readonly object lockObj = new object();

        public static void Write(string message)
        {
            lock (lockObj)
            {
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                Directory.CreateDirectory(dir);
                File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyy-MM-dd") + ".log"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + message + Environment.NewLine);
            }
        }
    }
}
