/*
 * Probes a directory by listing its entries. Access and I/O failures, including a missing
 * directory, return false. Other exceptions, such as those for a null or invalid path, are thrown.
 */
using System;
using System.IO;

namespace Maps.Plugins.Services
{
    public static class ConfigurationProvider
    {
        /// <summary>Whether the directory's entries can be listed.</summary>
        public static bool IsDirectoryReadable(string directory)
        {
            try
            {
                Directory.GetFileSystemEntries(directory);
                return true;
            }
            catch (Exception e) when (e is UnauthorizedAccessException || e is IOException)
            {
                return false;
            }
        }
    }
}
