/*
 * Opens an existing file for reading and writing while letting others read and write it, so
 * construction throws if that access is unavailable; Dispose closes it once.
 */
using System;
using System.IO;

namespace Welteren.Utils.Common.FileHelpers
{
    public class EnsureFileHasReadWriteAccess : IDisposable
    {
        private FileStream _fileStream;

        public EnsureFileHasReadWriteAccess(string filename)
        {
            _fileStream = File.Open(filename, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
        }

        public void Dispose()
        {
            if (_fileStream == null) return;

            _fileStream.Close();
            _fileStream = null;
        }
    }
}
