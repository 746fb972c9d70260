using System;
using System.IO;

namespace GalbeVan
{
    /// <summary>Writes the app log and the TSE debug log as text files in the local folder.</summary>
    public static class Logwriter
    {
        private static readonly object s_Lock = new object();

        public static string GetLogFileName()
        {
            return "GalbeVanLog.txt";
        }

        public static string GetDebugTSELogFileName()
        {
            return "GalbeVanDebugTSELog.txt";
        }

        public static void WriteLog(string message)
        {
            WriteLog(message, null);
        }

        public static void WriteLog(string message, string source)
        {
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + (string.IsNullOrEmpty(source) ? "" : " [" + source + "]") + " " + message + Environment.NewLine;
            lock (s_Lock)
            {
                try
                {
                    File.AppendAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), GetLogFileName()), line);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
