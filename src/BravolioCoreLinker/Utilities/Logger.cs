/*
 * Each public method formats one line and appends it while holding a single lock, so lines from
 * different threads never interleave. The day's file is picked from the local clock at each write,
 * so entries move to a new file after midnight.
 */
using System;
using System.IO;

namespace BravolioCoreLinker.Utilities
{
    /// <summary>
    /// Writes "yyyy-MM-dd HH:mm:ss [LEVEL] source: message" lines to one file a day under
    /// <application data>/FenraNex/Logs.
    /// </summary>
    public static class Logger
    {
        public const string DEBUG = "DEBUG";
        public const string INFO = "INFO";
        public const string WARNING = "WARNING";
        public const string ERROR = "ERROR";

        private static readonly object Lock = new object();

        public static void Debug(string source, string message) => Write(DEBUG, source, message);
        public static void Info(string source, string message) => Write(INFO, source, message);
        public static void Warning(string source, string message) => Write(WARNING, source, message);
        /// <summary>
        /// Logs the exception's full ToString, with its type, message and stack trace.
        /// </summary>
        public static void Error(string source, Exception ex) => Write(ERROR, source, ex.ToString());

        public static string GetPath(DateTime day)
        {
            return Path.Combine(Utils.GetDataDirectory("Logs"), day.ToString("yyyy-MM-dd") + ".log");
        }

        private static void Write(string level, string source, string message)
        {
            // An IOException, such as a locked file, drops the line silently so logging never
            // breaks the caller; other exceptions pass through.
            try
            {
                lock (Lock)
                {
                    // AppendAllText creates the file when it is missing and closes it again after
                    // each line.
                    File.AppendAllText(GetPath(DateTime.Now), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [" + level + "] " + source + ": " + message + Environment.NewLine);
                }
            }
            catch (IOException)
            {
            }
        }
    }
}
