/*
 * Turns a file's or stream's contents into a SHA-1 digest, written as uppercase hex byte pairs
 * joined by hyphens.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace MLWS
{
    public class Hash
    {
        public static string ComputeFromFile(string fileName)
        {
            var h = "";
            // A missing file yields the empty initial value instead of throwing.
            if (File.Exists(fileName))
            {
                using (var stream = File.OpenRead(fileName))
                {
                    h = ComputeFromStream(stream);
                }
            }

            return h;
        }

        public static string ComputeFromStream(Stream fileStream)
        {
            return BitConverter.ToString(SHA1.Create().ComputeHash(fileStream));
        }
    }
}
