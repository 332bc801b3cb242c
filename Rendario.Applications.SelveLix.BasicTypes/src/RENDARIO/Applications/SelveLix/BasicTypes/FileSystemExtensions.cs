/*
 * Deletes a directory tree through an IFileSystem while tolerating transient IO and access errors.
 * For each folder it lists that folder's own files with retries and sets each to Normal
 * attributes. It then deletes every subfolder by recursing in parallel tasks. Only after all those
 * tasks finish does it delete the folder itself, in a bounded retry loop.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Rendario.Applications.SelveLix.BasicTypes
{


    /// <summary>
    /// Provides extension methods for IFileSystem.
    /// </summary>
    public static class FileSystemExtensions
    {
        /// <summary>
        /// Deletes directories recursively, retrying if there are any files or directories still in use.
        /// </summary>
        /// <param name="fileSystem">The file system in which the directory is contained.</param>
        /// <param name="path">The directory to delete.</param>
        /// <param name="numRetries">The number of retries.</param>
        /// <param name="sleepTimeBetweenFailuresMs">The time to sleep between retries (in milliseconds).</param>
        public static void DeleteDirectoryRecursiveEx(this IFileSystem fileSystem, string path, int numRetries = 10, int sleepTimeBetweenFailuresMs = 25)
        {
            // A missing folder is a no-op, which also covers a subfolder that disappears before
            // its task runs.
            if (!fileSystem.DirectoryExists(path))
            {
                return;
            }

            // Clamped so Thread.Sleep is never handed a negative delay.
            if (sleepTimeBetweenFailuresMs < 0)
            {
                sleepTimeBetweenFailuresMs = 0;
            }

            // At least one attempt is made at every step, even when zero or a negative count is
            // passed.
            if (numRetries < 1)
            {
                numRetries = 1;
            }

            var files = fileSystem.GetFiles(path, numRetries);
            // Only this folder's own files are handled here; files deeper down are handled by the
            // recursive calls below.
            RemoveAttributesOnFiles(fileSystem, files, numRetries, sleepTimeBetweenFailuresMs);
            var tasks = new List<Task>();
            foreach (var subFolder in fileSystem.EnumerateDirectories(path))
            {
                // Each subfolder recurses on its own pool thread; foreach scopes subFolder per
                // iteration, so each lambda captures its own path.
                var task = Task.Run(() =>
                {
                    fileSystem.DeleteDirectoryRecursiveEx(subFolder, numRetries, sleepTimeBetweenFailuresMs);
                });
                tasks.Add(task);
            }

            // A failure in any subfolder task surfaces here as an AggregateException, and this
            // folder's delete is then not attempted.
            Task.WaitAll(tasks.ToArray());
            // With the defaults 10 and 25 there are up to ten attempts, with a 25 ms sleep after
            // each of the first nine failures, so at most 225 ms of waiting before the tenth
            // failure is rethrown.
            for (int i = numRetries; i > 0; i--)
            {
                // The exception filter is checked before the typed catches, so on the last attempt
                // any exception is rethrown. On earlier attempts only IO and access errors are
                // retried, and anything else propagates at once.
                try
                {
                    fileSystem.DeleteDirectory(path, true);
                    break;
                }
                catch (Exception) when (i == 1)
                {
                    throw;
                }
                catch (IOException)
                {
                    // just wait and retry
                }
                catch (UnauthorizedAccessException)
                {
                    // just wait and retry
                }

                Thread.Sleep(sleepTimeBetweenFailuresMs);
            }
        }

        /// <summary>
        /// A file that still fails after maxRetries attempts is left as it is without an exception,
        /// and the later directory delete decides the outcome.
        /// </summary>
        private static void RemoveAttributesOnFiles(IFileSystem fileSystem, string[] files, int maxRetries, int retryDelayMilliseconds)
        {
            foreach (var file in files)
            {
                for (int i = 0; i < maxRetries; i++)
                {
                    try
                    {
                        fileSystem.FileSetAttributes(file, FileAttributes.Normal);
                        break;
                    }
                    catch (IOException)
                    {
                        // just wait and retry
                    }
                    catch (UnauthorizedAccessException)
                    {
                        // just wait and retry
                    }

                    Thread.Sleep(retryDelayMilliseconds);
                }
            }
        }
        /// <summary>
        /// Retries the listing without sleeping between tries; the failure on the final try is
        /// rethrown.
        /// </summary>
        private static string[] GetFiles(this IFileSystem fileSystem, string path, int numRetries)
        {
            if (numRetries < 1) numRetries = 1;
            for (var i = numRetries; i >= 1; i--)
            {
                try
                {
                    return fileSystem.EnumerateFiles(path).ToArray();
                }
                catch (Exception)
                {
                    if (i == 1) throw;
                }
            }

            return new string[0];
        }
    }
}
