using System;
using System.IO;

namespace brateRia
{
    /// <summary>
    /// Writes the log to one file a day in the log folder beside the program.
    /// </summary>
    public static class LogHelper
    {
        public static readonly string LogKlasoru = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");

        // The message already carries its time and line end, so it is appended as given.
        public static void Yaz(string mesaj)
        {
            Directory.CreateDirectory(LogKlasoru);
            File.AppendAllText(Path.Combine(LogKlasoru, DateTime.Now.ToString("yyyy-MM-dd") + ".txt"), mesaj);
        }
    }
}
