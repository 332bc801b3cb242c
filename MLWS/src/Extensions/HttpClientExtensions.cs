/*
 * Downloads an HTTP resource into a caller-supplied stream while reporting progress against the
 * length the server declares. DownloadAsync first calls GetFileNameAndSize, which sends its own
 * GET and reads only the headers, then sends a second GET for the body, so the server is asked
 * twice. The byte counts that StreamExtensions.CopyToAsync reports are paired with that header
 * length before they reach the caller.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace MLWS.Extensions
{
    public static class HttpClientExtensions
    {
        private const int BufferSize = 81920;

        public static async Task<string> DownloadAsync(this HttpClient client, string requestUri, Stream targetStream, IProgress<(long value, long total)> progress = null, CancellationToken cancellationToken = default(CancellationToken), Action<string, long> downloadStartedAction = null)
        {
            var (filename, contentLength) = await GetFileNameAndSize(client, requestUri, cancellationToken);

            // Each report becomes (bytesSoFar, contentLength), e.g. (81920, 500000); contentLength
            // is 0 when the first response had no Content-Length header.
            var relativeProgress = new Progress<long>(totalBytes => progress?.Report((totalBytes, contentLength)));

            downloadStartedAction?.Invoke(filename, contentLength);

            using (var response = await client.GetAsync(requestUri, HttpCompletionOption.ResponseHeadersRead, cancellationToken))
            using (var sourceStream = await response.Content.ReadAsStreamAsync())
            {
                // The extension overload with a progress argument is chosen. A false result means
                // the copy was cancelled.
                if (!await sourceStream.CopyToAsync(targetStream, BufferSize, relativeProgress, cancellationToken).ConfigureAwait(false))
                    throw new OperationCanceledException(cancellationToken);
                return filename;
            }
        }

        public static async Task<(string, long)> GetFileNameAndSize(this HttpClient client, string requestUri, CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var response = await client.GetAsync(requestUri, HttpCompletionOption.ResponseHeadersRead, cancellationToken))
            {
                // A non-success status throws HttpRequestException here, before
                // downloadStartedAction runs or any byte is written.
                response.EnsureSuccessStatusCode();
                var contentLength = response.Content.Headers.ContentLength ?? 0;
                // FileName is null when there is no Content-Disposition header, and DownloadAsync
                // then returns null.
                return (response.Content.Headers.ContentDisposition?.FileName, contentLength);
            }
        }
    }
}
