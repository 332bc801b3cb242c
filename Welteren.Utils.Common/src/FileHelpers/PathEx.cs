/*
 * Filesystem helpers for creating the folders a file path needs and for searching a tree for
 * matching files, stopping at the shallowest folders that contain matches. Others turn arbitrary
 * text into a usable file name and fall back to the nearest existing folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Welteren.Utils.Common.FileHelpers
{
    public static class PathEx
    {
        public static void CreateDirectoryAndAllRequiredParentDirectoriesForFile(string filename)
        {
            var folder = Path.GetDirectoryName(filename);

            if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
            {
                // Appending a backslash makes GetDirectoryName return the parent folder itself, so
                // the recursion climbs until a folder exists and then creates folders on the way
                // back down.
                CreateDirectoryAndAllRequiredParentDirectoriesForFile(Directory.GetParent(folder).FullName + "\\");
                Directory.CreateDirectory(folder);
            }
        }


        public static IEnumerable<string> EnumerateFilesWithSearchingSubFoldersWhenFound(string path,
            IEnumerable<string> allSearchPatterns)
        {
            // A file matching several patterns is yielded once per pattern; as this is an
            // iterator, the folder is only listed when enumeration reaches it.
            bool foundStuffInThisFolder = false;
            foreach (string searchPattern in allSearchPatterns)
            {
                var filesInFolder = Directory
                    .EnumerateFiles(path, searchPattern, SearchOption.TopDirectoryOnly)
                    .ToList();
                if (filesInFolder.Any())
                {
                    foundStuffInThisFolder = true;
                    foreach (string file in filesInFolder) yield return file;
                }
            }

            // Any match in this folder ends the search here, so subfolders are only visited below
            // folders with no matches. With an empty root, root\A holding a.jpg and root\A\B
            // holding b.jpg, only a.jpg is returned.
            if (foundStuffInThisFolder)
                yield break;
            string[] directories = Directory.GetDirectories(path);
            foreach (string directory in directories)
            {
                IEnumerable<string> allFilesInSubfolder = EnumerateFilesWithSearchingSubFoldersWhenFound(directory,
                    allSearchPatterns);
                foreach (string f in allFilesInSubfolder) yield return f;
            }
        }

        public static IEnumerable<string> EnumerateFilesWithSearchingSubFoldersWhenFound(string path,
            string searchPattern)
        {
            var filesInFolder = Directory
                .EnumerateFiles(path, searchPattern, SearchOption.TopDirectoryOnly)
                .ToList();
            if (filesInFolder.Any())
            {
                foreach (string file in filesInFolder) yield return file;
                yield break;
            }

            string[] directories = Directory.GetDirectories(path);
            foreach (string directory in directories)
            {
                IEnumerable<string> allFilesInSubfolder = EnumerateFilesWithSearchingSubFoldersWhenFound(directory, searchPattern);
                foreach (string f in allFilesInSubfolder) yield return f;
            }
        }

        public static FileInfo SanitizeStringForFileName(string name, string replacementForInvalidChars) =>
            new FileInfo(SanitizeFilenameString(name, replacementForInvalidChars));

        /// <summary>
        /// Each invalid character becomes one replacement: "a:?b" with "_" gives "a__b", and with
        /// the default empty string gives "ab".
        /// </summary>
        public static string SanitizeFilenameString(string name,
            string replacementForInvalidChars = "")
            => string.Join(replacementForInvalidChars, name.Split(Path.GetInvalidFileNameChars()));


        /// <summary>
        /// Null, empty or unresolvable paths, and paths whose existing ancestor cannot be found,
        /// fall back to the user's Personal folder; otherwise this climbs parent by parent until a
        /// folder exists.
        /// </summary>
        public static string FindExistingFolderOrParentFolder(string folder)
        {
            if (string.IsNullOrEmpty(folder)) return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            try
            {
                folder = Path.GetFullPath(folder);
                if (Directory.Exists(folder))
                {
                    return folder;
                }
                var parentFolder = Directory.GetParent(folder);
                if (parentFolder != null) return FindExistingFolderOrParentFolder(parentFolder.FullName);

                return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            catch (Exception)
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
        }
    }
}
