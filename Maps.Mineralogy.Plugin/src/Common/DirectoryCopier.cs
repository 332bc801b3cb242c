namespace Maps.Mineralogy.Plugin.Common
{
    using System;
    using System.IO;

    using Maps.Mineralogy.Plugin.Common.Interfaces;

    /// <summary>
    /// Copies a directory and its contents.
    /// </summary>
    public class DirectoryCopier : IDirectoryCopier
    {
        /// <summary>
        /// The original directory.
        /// </summary>
        private string sourceDir;

        /// <summary>
        /// The directory we want to copy to.
        /// </summary>
        private string destinationDir;

        /// <summary>
        /// Initializes a new instance of the <see cref="DirectoryCopier"/> class.
        /// </summary>
        /// <param name="source">Source path.</param>
        /// <param name="destination">Destination path.</param>
        public DirectoryCopier(string source, string destination)
        {
            this.sourceDir = source;
            this.destinationDir = destination;
        }

        /// <summary>
        /// Copies a directory and it's contents to the specified target path.
        /// </summary>
        public void Copy()
        {
            this.CopyRecursive(this.sourceDir, this.destinationDir, true);
        }

        /// <summary>
        /// Copies a directory recursively to a target location.
        /// </summary>
        /// <param name="sourceDirName">Directory to copy from.</param>
        /// <param name="destDirName">Directory to copy to.</param>
        /// <param name="copySubDirs">Should sub dirs be copied as well.</param>
        private void CopyRecursive(string sourceDirName, string destDirName, bool copySubDirs)
        {
            var dir = new DirectoryInfo(sourceDirName);

            if (!dir.Exists)
            {
                throw new DirectoryNotFoundException("Source directory does not exist or could not be found: " + sourceDirName);
            }

            // Subdirectories are listed before the destination is created, which matters when the
            // destination lies inside the source.
            var dirs = dir.GetDirectories();

            if (!Directory.Exists(destDirName))
            {
                Directory.CreateDirectory(destDirName);
            }

            var files = dir.GetFiles();
            foreach (var file in files)
            {
                var temppath = Path.Combine(destDirName, file.Name);
                // Overwrite is off, so copying into a folder that already has a file of the same
                // name throws.
                file.CopyTo(temppath, false);
            }

            // Recursion passes the same flag down, so with true the entire tree is copied.
            if (copySubDirs)
            {
                foreach (var subdir in dirs)
                {
                    var temppath = Path.Combine(destDirName, subdir.Name);
                    this.CopyRecursive(subdir.FullName, temppath, copySubDirs);
                }
            }
        }
    }
}
