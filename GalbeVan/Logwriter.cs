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
            WriteLine(GetLogFileName(), message, source);
        }

        /// <summary>Writes a TSE error into the debug TSE log, in the form of the app log.</summary>
        public static void WriteDebugTSELog(string message, string source)
        {
            WriteLine(GetDebugTSELogFileName(), message, source);
        }

        private static void WriteLine(string fileName, string message, string source)
        {
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + (string.IsNullOrEmpty(source) ? "" : " [" + source + "]") + " " + message + Environment.NewLine;
            lock (s_Lock)
            {
                try
                {
                    File.AppendAllText(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), fileName), line);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
