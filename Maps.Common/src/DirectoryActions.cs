using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace Maps.Common.Utils
{
    /// <summary>
    /// A directory copy or delete that reports its progress (0 to 100) while it runs.
    /// </summary>
    public interface IDirectoryActionWithProgress
    {
        event EventHandler<double> ProgressChanged;

        double Progress { get; }

        /// <summary>Runs the action to its end on the calling thread.</summary>
        void Start();
    }

    public interface IDirectoryActionFactory
    {
        IDirectoryActionWithProgress CreateDirectoryCopier(string sourceDirectory, string targetDirectory, CancellationToken cancellationToken, IEnumerable<string> fileNamesToSkip = null);

        IDirectoryActionWithProgress CreateDirectoryDeleter(string directory, CancellationToken cancellationToken);
    }

    public class DirectoryActionFactory : IDirectoryActionFactory
    {
        public IDirectoryActionWithProgress CreateDirectoryCopier(string sourceDirectory, string targetDirectory, CancellationToken cancellationToken, IEnumerable<string> fileNamesToSkip = null)
        {
            return new DirectoryAction(sourceDirectory, cancellationToken, (file, relative) =>
            {
                // Only the file name is compared, ignoring case, so one entry skips matching files
                // in every subfolder.
                if (fileNamesToSkip != null && fileNamesToSkip.Contains(Path.GetFileName(file), StringComparer.OrdinalIgnoreCase))
                {
                    return;
                }
                var target = Path.Combine(targetDirectory, relative);
                // The file list is flat, so each file's subfolder in the target is made before the
                // copy.
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target, true);
            }, () => Directory.CreateDirectory(targetDirectory));
        }

        public IDirectoryActionWithProgress CreateDirectoryDeleter(string directory, CancellationToken cancellationToken)
        {
            // Files go one by one so progress can be reported; the recursive delete afterwards
            // removes the remaining folders.
            return new DirectoryAction(directory, cancellationToken, (file, relative) => File.Delete(file),
                () => Directory.Delete(directory, true));
        }

        /// <summary>
        /// Applies a file action to every file below a directory, then a final action.
        /// </summary>
        private class DirectoryAction : IDirectoryActionWithProgress
        {
            private readonly string directory;
            private readonly CancellationToken cancellationToken;
            private readonly Action<string, string> fileAction;
            private readonly Action finalAction;

            public DirectoryAction(string directory, CancellationToken cancellationToken, Action<string, string> fileAction, Action finalAction)
            {
                this.directory = directory;
                this.cancellationToken = cancellationToken;
                this.fileAction = fileAction;
                this.finalAction = finalAction;
            }

            public event EventHandler<double> ProgressChanged;

            public double Progress { get; private set; }

            public void Start()
            {
                // Ends in exactly one separator so Substring gives a relative path: root C:\data\
                // and file C:\data\a\b.txt give a\b.txt.
                var root = Path.GetFullPath(directory).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                // Listed once up front, so files added during the run are not visited; an empty
                // tree goes straight to the final action.
                var files = Directory.GetFiles(directory, "*", SearchOption.AllDirectories);
                for (var i = 0; i < files.Length; i++)
                {
                    // Checked before each file; on cancellation the files already handled stay
                    // handled and the final action does not run.
                    cancellationToken.ThrowIfCancellationRequested();
                    fileAction(files[i], Path.GetFullPath(files[i]).Substring(root.Length));
                    // Progress after each file, e.g. 3 of 4 files gives 75.
                    SetProgress(100.0 * (i + 1) / files.Length);
                }
                finalAction();
                // Also reports 100 when there were no files.
                SetProgress(100);
            }

            private void SetProgress(double value)
            {
                Progress = value;
                ProgressChanged?.Invoke(this, value);
            }
        }
    }
}
