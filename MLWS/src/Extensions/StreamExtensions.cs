/*
 * Copies one stream into another in reads of up to bufferSize bytes, reports the running total
 * after each write, and returns true once a read returns 0. A TaskCanceledException thrown during
 * a read or write ends the copy early with false instead of propagating, and
 * HttpClientExtensions.DownloadAsync turns that false into an OperationCanceledException. Bytes
 * already written stay in the destination.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace MLWS.Extensions
{
    public static class StreamExtensions
    {
        public static async Task<bool> CopyToAsync(this Stream source, Stream destination, int bufferSize, IProgress<long> progress = null, CancellationToken cancellationToken = default)
        {
            if (source == null)
                throw new ArgumentNullException("source");
            if (!source.CanRead)
                throw new ArgumentException("Has to be readable", "source");
            if (destination == null)
                throw new ArgumentNullException("destination");
            if (!destination.CanWrite)
                throw new ArgumentException("Has to be writable", "destination");
            if (bufferSize < 0)
                throw new ArgumentOutOfRangeException("bufferSize");

            bool result = false;

            try
            {
                var buffer = new byte[bufferSize];

                long totalBytesRead = 0;
                int bytesRead;
                while ((bytesRead = await source.ReadAsync(buffer, 0, buffer.Length, cancellationToken).ConfigureAwait(false)) != 0)
                {
                    await destination.WriteAsync(buffer, 0, bytesRead, cancellationToken).ConfigureAwait(false);
                    totalBytesRead += bytesRead;
                    // Reports the cumulative count, e.g. 81920 and then 163840 after two full
                    // reads, not the size of each chunk.
                    progress?.Report(totalBytesRead);
                }
                result = true;
            }
            catch (TaskCanceledException)
            {
                return result;
            }
            

            return result;
        }
    }
}
