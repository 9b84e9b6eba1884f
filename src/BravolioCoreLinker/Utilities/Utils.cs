/*
 * Shared helpers for the application-data folder and for dates. Dates are written as invariant
 * "yyyy-MM-dd HH:mm:ss" text and read back as UTC, with UTCStartDate standing for a missing or
 * unreadable date.
 */
using System;
using System.Globalization;
using System.IO;

namespace BravolioCoreLinker.Utilities
{
    public static class Utils
    {
        public const string APP_DATA_DIRECTORY = "FenraNex";

        /// <summary>
        /// Stands for "no date" in every date column.
        /// </summary>
        public static readonly DateTime UTCStartDate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static string GetDataDirectory(string subDirectory = "")
        {
            string directory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), APP_DATA_DIRECTORY, subDirectory);
            // Creates the folder on every call and does nothing when it exists, so callers can
            // write into it at once.
            Directory.CreateDirectory(directory);
            return directory;
        }

        public static string DateTimeToStringWithTime(DateTime date)
        {
            return date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        public static string DateTimeToString(DateTime date)
        {
            // For display, a missing date gives an empty string.
            return date <= UTCStartDate ? "" : DateTimeToStringWithTime(date);
        }

        public static DateTime StringToDateTime(string value)
        {
            // Text without a zone is taken as UTC. Anything that fails to parse, including null or
            // empty text, gives UTCStartDate.
            return DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out DateTime date)
                ? DateTime.SpecifyKind(date, DateTimeKind.Utc) : UTCStartDate;
        }
    }
}
