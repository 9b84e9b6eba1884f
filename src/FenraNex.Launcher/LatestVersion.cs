/*
 * Holds the latest-version reply the launcher deserializes from JSON.
 */
using System;

namespace FenraNex
{
    class LatestVersion
    {
        public string Status { get; set; }
        public string Message { get; set; }
        public string Version { get; set; }
    }
}
