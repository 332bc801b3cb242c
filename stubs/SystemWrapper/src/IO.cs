// Stand-in for SystemWrapper (SystemInterface.IO / SystemWrapper.IO and .Configuration), the
// interface wrappers over System.IO and ConfigurationManager, which no registry serves here: the
// members the plug-ins call, each handing on to System.IO or System.Configuration.
using System.Collections.Specialized;
using System.Configuration;
using System.IO;

namespace SystemInterface.IO
{
    public interface IFileStream : System.IDisposable
    {
        FileStream StreamInstance { get; }

        void SetLength(long value);
    }

    public interface IFileInfo
    {
        long Length { get; }

        string FullName { get; }

        bool Exists { get; }
    }

    public interface IFile
    {
        bool Exists(string path);
        void Delete(string path);
        void Move(string sourceFileName, string destFileName);
        void Copy(string sourceFileName, string destFileName);
        void Copy(string sourceFileName, string destFileName, bool overwrite);
        IFileStream Open(string path, FileMode mode);
        IFileStream OpenRead(string path);
        IFileStream Create(string path);
        string ReadAllText(string path);
        void WriteAllText(string path, string contents);
    }

    public interface IDirectory
    {
        bool Exists(string path);
        void CreateDirectory(string path);
        void Delete(string path, bool recursive);
        void Move(string sourceDirName, string destDirName);
        string[] GetFiles(string path);
        string[] GetFiles(string path, string searchPattern);
        string[] GetDirectories(string path);
        string[] GetDirectories(string path, string searchPattern, SearchOption searchOption);
    }

    public interface IPath
    {
        string Combine(string path1, string path2);
        string GetTempPath();
        string GetFileName(string path);
        string GetDirectoryName(string path);
        string ChangeExtension(string path, string extension);
        string GetFileNameWithoutExtension(string path);
    }
}

namespace SystemInterface.Configuration
{
    public interface IConfigurationManager
    {
        NameValueCollection AppSettings { get; }
    }
}

namespace SystemWrapper.IO
{
    using SystemInterface.IO;

    public class FileStreamWrap : IFileStream
    {
        public FileStreamWrap(FileStream stream)
        {
            StreamInstance = stream;
        }

        public FileStream StreamInstance { get; }

        public void SetLength(long value) => StreamInstance.SetLength(value);

        public void Dispose() => StreamInstance.Dispose();
    }

    public class FileInfoWrap : IFileInfo
    {
        private readonly FileInfo info;

        public FileInfoWrap(string fileName)
        {
            info = new FileInfo(fileName);
        }

        public long Length => info.Length;

        public string FullName => info.FullName;

        public bool Exists => info.Exists;
    }

    public class FileWrap : IFile
    {
        public bool Exists(string path) => File.Exists(path);
        public void Delete(string path) => File.Delete(path);
        public void Move(string sourceFileName, string destFileName) => File.Move(sourceFileName, destFileName);
        public void Copy(string sourceFileName, string destFileName) => File.Copy(sourceFileName, destFileName);
        public void Copy(string sourceFileName, string destFileName, bool overwrite) => File.Copy(sourceFileName, destFileName, overwrite);
        public IFileStream Open(string path, FileMode mode) => new FileStreamWrap(File.Open(path, mode));
        public IFileStream OpenRead(string path) => new FileStreamWrap(File.OpenRead(path));
        public IFileStream Create(string path) => new FileStreamWrap(File.Create(path));
        public string ReadAllText(string path) => File.ReadAllText(path);
        public void WriteAllText(string path, string contents) => File.WriteAllText(path, contents);
    }

    public class DirectoryWrap : IDirectory
    {
        public bool Exists(string path) => Directory.Exists(path);
        public void CreateDirectory(string path) => Directory.CreateDirectory(path);
        public void Delete(string path, bool recursive) => Directory.Delete(path, recursive);
        public void Move(string sourceDirName, string destDirName) => Directory.Move(sourceDirName, destDirName);
        public string[] GetFiles(string path) => Directory.GetFiles(path);
        public string[] GetFiles(string path, string searchPattern) => Directory.GetFiles(path, searchPattern);
        public string[] GetDirectories(string path) => Directory.GetDirectories(path);
        public string[] GetDirectories(string path, string searchPattern, SearchOption searchOption) => Directory.GetDirectories(path, searchPattern, searchOption);
    }

    public class PathWrap : IPath
    {
        public string Combine(string path1, string path2) => Path.Combine(path1, path2);
        public string GetTempPath() => Path.GetTempPath();
        public string GetFileName(string path) => Path.GetFileName(path);
        public string GetDirectoryName(string path) => Path.GetDirectoryName(path);
        public string ChangeExtension(string path, string extension) => Path.ChangeExtension(path, extension);
        public string GetFileNameWithoutExtension(string path) => Path.GetFileNameWithoutExtension(path);
    }
}

namespace SystemWrapper.Configuration
{
    using SystemInterface.Configuration;

    public class ConfigurationManagerWrap : IConfigurationManager
    {
        public NameValueCollection AppSettings => ConfigurationManager.AppSettings;
    }
}
