/*
 * Puts configuration, file system, registry, error notification and process-name access behind
 * small interfaces. The config and registry readers turn absent or unusable input into null
 * instead of throwing. DeleteFileSafe and IsFileLocked absorb the expected IO exceptions, while
 * the other file calls let framework exceptions through.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Globalization;
using System.IO;
using Microsoft.Win32;
using Rendario.Applications.Common.Logging;
using Rendario.Uec.NotificationContextTEMAPPCOMMON;

namespace Rendario.Applications.Common.Omp.Interface
{
    public interface IConfigHelper
    {
        bool? GetBoolFromAppSettings(string key);
        string GetStringFromAppSettings(string key);
        double? GetDoubleFromAppSettings(string key);
        bool? GetBoolFromConfig(string section, string key);
        string GetStringFromConfig(string section, string key);
    }

    /// <summary>
    /// Reads the application configuration: appSettings, or a name/value section.
    /// </summary>
    public class ConfigHelper : IConfigHelper
    {
        public string GetStringFromAppSettings(string key) => ConfigurationManager.AppSettings[key];

        /// <summary>
        /// A missing key reaches TryParse as null and gives null, and so do "1" or "yes"; True or
        /// false parse in any letter case.
        /// </summary>
        public bool? GetBoolFromAppSettings(string key) => bool.TryParse(GetStringFromAppSettings(key), out var value) ? value : (bool?)null;

        /// <summary>
        /// Parsing uses the invariant culture: "1.5" is 1.5 and "1e3" is 1000 on any locale, while
        /// "1,5" gives null.
        /// </summary>
        public double? GetDoubleFromAppSettings(string key) =>
            double.TryParse(GetStringFromAppSettings(key), NumberStyles.Float, CultureInfo.InvariantCulture, out var value) ? value : (double?)null;

        /// <summary>
        /// An undeclared section, or one not read as a NameValueCollection, becomes null here, and
        /// so does the returned value.
        /// </summary>
        public string GetStringFromConfig(string section, string key) => (ConfigurationManager.GetSection(section) as NameValueCollection)?[key];

        public bool? GetBoolFromConfig(string section, string key) => bool.TryParse(GetStringFromConfig(section, key), out var value) ? value : (bool?)null;
    }

    public interface IFileSystemProvider
    {
        IEnumerable<string> EnumerateFileSystemEntries(string folder);
        bool FileExists(string fileName);
        bool DirectoryExists(string folder);
        void DeleteFileSafe(string fileName);
        void DeleteDirectory(string folder, bool recursive);
        IEnumerable<string> GetFilesFromDirectory(string folder, string searchPattern);
        bool IsFileLocked(string fileName);
    }

    /// <summary>
    /// File system access as the instrument code needs it.
    /// </summary>
    public class FileSystemProvider : IFileSystemProvider
    {
        /// <summary>
        /// File.Exists returns false, rather than throwing, for a null, empty, malformed or
        /// inaccessible path.
        /// </summary>
        public bool FileExists(string fileName) => File.Exists(fileName);

        public bool DirectoryExists(string folder) => Directory.Exists(folder);

        /// <summary>
        /// Deletes the file when it exists; a failure is logged, not thrown.
        /// </summary>
        public void DeleteFileSafe(string fileName)
        {
            // A file open elsewhere (IOException) or a protected file
            // (UnauthorizedAccessException) is only logged, so it may still exist afterwards.
            try
            {
                if (File.Exists(fileName)) File.Delete(fileName);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                Log.Developer2.Warning(nameof(DeleteFileSafe), $"Could not delete {fileName}: {e.Message}");
            }
        }

        /// <summary>
        /// No guard here: a non-empty folder without recursive, or a missing folder, throws.
        /// </summary>
        public void DeleteDirectory(string folder, bool recursive) => Directory.Delete(folder, recursive);

        /// <summary>
        /// Returns an eager array of the folder's own files only, with no subfolders.
        /// </summary>
        public IEnumerable<string> GetFilesFromDirectory(string folder, string searchPattern) => Directory.GetFiles(folder, searchPattern);

        /// <summary>
        /// Enumeration is lazy, unlike GetFilesFromDirectory, so access errors surface while the
        /// caller iterates.
        /// </summary>
        public IEnumerable<string> EnumerateFileSystemEntries(string folder) => Directory.EnumerateFileSystemEntries(folder);

        public bool IsFileLocked(string fileName)
        {
            try
            {
                // FileShare.None fails while any other handle is open; the probe stream closes at
                // once.
                using (new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None)) { }
                return false;
            }
            catch (IOException)
            {
                // A missing file also lands here, because FileNotFoundException is an IOException.
                return true;
            }
        }
    }

    public interface IRegistryHelper
    {
        string GetStringValue(RegistryHive hive, RegistryView view, string subKey, string name);
    }

    public class RegistryHelper : IRegistryHelper
    {
        /// <summary>
        /// The string value, or null when the key or value is missing.
        /// </summary>
        public string GetStringValue(RegistryHive hive, RegistryView view, string subKey, string name)
        {
            try
            {
                // A missing subkey or value gives null, and so does a non-string value through the
                // as cast.
                using (var baseKey = RegistryKey.OpenBaseKey(hive, view))
                using (var key = baseKey.OpenSubKey(subKey))
                {
                    return key?.GetValue(name) as string;
                }
            }
            catch (Exception e) when (e is System.Security.SecurityException || e is IOException || e is UnauthorizedAccessException || e is PlatformNotSupportedException)
            {
                // Access and platform failures read the same as a missing value.
                return null;
            }
        }
    }
}

namespace Rendario.Applications.Common.Omp.Interface.HelperClasses
{
    public interface IUECNotifications
    {
        void PostNotification(DevInstances devInstance, DevErrorCodes errorCode, string details);
    }

    /// <summary>
    /// Posts user error notifications; here they go to the notification log.
    /// </summary>
    public class UECNotifications : IUECNotifications
    {
        private static readonly LogMessage Log = new LogMessage("UEC", typeof(UECNotifications));

        public void PostNotification(DevInstances devInstance, DevErrorCodes errorCode, string details)
        {
            // Only logs, naming the instance and the code by their enum names.
            Log.Notification.Warning($"{devInstance} {errorCode}: {details}");
        }
    }
}

namespace Rendario.Applications.Common.Omp.Interface
{
    public class ApplicationInfoProvider
    {
        /// <summary>
        /// ProcessName is the executable name without its extension.
        /// </summary>
        public string GetCurrentApplicationProcessName() => System.Diagnostics.Process.GetCurrentProcess().ProcessName;
    }
}
