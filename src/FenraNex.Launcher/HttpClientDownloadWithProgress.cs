/*
 * Streams one HTTP GET response into a local file and raises ProgressChanged after each chunk is
 * written. Reading starts as soon as the headers arrive, and an 80 KB buffer moves the body to the
 * file, so the whole body never sits in memory. Dispose releases the HttpClient that the instance
 * owns, so StartDownload cannot be used after it.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace FenraNex
{
    /// <summary>
    /// Downloads url into file and reports the bytes read; size and percentage are null when the
    /// server does not tell the length.
    /// </summary>
    public class HttpClientDownloadWithProgress : IDisposable
    {
        public delegate void ProgressChangedHandler(long? totalFileSize, long totalBytesDownloaded, double? progressPercentage);

        public event ProgressChangedHandler ProgressChanged;

        private readonly string DownloadUrl;
        private readonly string DestinationFilePath;
        private readonly HttpClient Client = new HttpClient { Timeout = TimeSpan.FromHours(1) };

        public HttpClientDownloadWithProgress(string downloadUrl, string destinationFilePath)
        {
            DownloadUrl = downloadUrl;
            DestinationFilePath = destinationFilePath;
        }

        public async Task StartDownload()
        {
            using (var response = await Client.GetAsync(DownloadUrl, HttpCompletionOption.ResponseHeadersRead).ConfigureAwait(false))
            {
                // A non-success status throws here, before the destination file is created or
                // truncated.
                response.EnsureSuccessStatusCode();
                // This is null when the server sends no Content-Length, and the percentage is then
                // null too.
                long? totalFileSize = response.Content.Headers.ContentLength;
                // FileMode.Create replaces any existing file, and a failure mid-stream leaves the
                // bytes already written in it.
                using (var input = await response.Content.ReadAsStreamAsync().ConfigureAwait(false))
                using (var output = new FileStream(DestinationFilePath, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    var buffer = new byte[81920];
                    long totalBytesRead = 0;
                    int bytesRead;
                    // Every await uses ConfigureAwait(false), so ProgressChanged handlers may run
                    // on a thread-pool thread.
                    while ((bytesRead = await input.ReadAsync(buffer, 0, buffer.Length).ConfigureAwait(false)) > 0)
                    {
                        await output.WriteAsync(buffer, 0, bytesRead).ConfigureAwait(false);
                        totalBytesRead += bytesRead;
                        // The percentage is rounded to two places, e.g. 50000 of 300000 bytes
                        // gives 16.67.
                        ProgressChanged?.Invoke(totalFileSize, totalBytesRead, totalFileSize.HasValue ? Math.Round((double)totalBytesRead / totalFileSize.Value * 100, 2) : (double?)null);
                    }
                }
            }
        }

        public void Dispose()
        {
            Client.Dispose();
        }
    }
}
