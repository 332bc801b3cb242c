using System;
using System.IO;

namespace Rendario.Applications.SelveLix.BasicTypes
{
    using System.Collections.Generic;

    /// <summary>
    /// Wraps file access so callers can swap in a different implementation.
    /// </summary>
    public interface IFileSystem
    {
        bool DirectoryExists(string directory);

        void CreateDirectory(string directory);

        bool FileExists(string filename);

        /// <summary>
        /// Moves a file from the source path to the destination path; overwrite behaviour is left
        /// to the implementation.
        /// </summary>
        void MoveFile(string sourceFilename, string destinationFilename);

        void DeleteFile(string filename);

        long GetFileSize(string filename);
        
        void RenameDirectory(string existingFolder, string newFolder);

        /// <summary>
        /// Truncates file to zero bytes, if file does not exist, file will be created.
        /// </summary>
        /// <param name="filename"></param>
        void TruncateFileToZeroBytes(string filename);

        /// <summary>
        /// When recursive is false, deleting a non-empty directory is expected to fail.
        /// </summary>
        void DeleteDirectory(string existingLocation, bool recursive);

        DateTime GetLastModifiedDate(string filename);

        void SetLastModifiedDate(string filename, DateTime dateTime);

        /// <summary>
        /// Opens, reads and returns a text file in read mode.
        /// </summary>
        /// <param name="filename">Full path name of the file.</param>
        /// <returns>Returns a TextReader that can be used to read from the file.</returns>
        TextReader OpenFile(string filename);

        /// <summary>
        /// Returns all the lines in the specified file
        /// </summary>
        /// <param name="filename">The file to read</param>
        /// <returns>An array of the lines of the file</returns>
        string[] ReadAllLines(string filename);
        /// <summary>
        /// Lists files matching searchPattern, searching subfolders only when searchOption asks for
        /// it.
        /// </summary>
        IEnumerable<string> EnumerateFiles(string folder, string searchPattern, SearchOption searchOption);
        IEnumerable<string> EnumerateDirectories(string folder);
        IEnumerable<string> EnumerateFiles(string folder);
        /// <summary>
        /// Replaces the file's attributes with the given set rather than adding to them.
        /// </summary>
        void FileSetAttributes(string filePath, FileAttributes attributes);
    }
}
