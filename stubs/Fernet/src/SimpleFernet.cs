// Stand-in for the Fernet NuGet package (not served): the Fernet token encryption that MLWS's
// LicenseChecker calls, and the URL-safe base64 helpers it uses. Written from the Fernet token
// format: 0x80, big-endian seconds, 16-byte IV, AES-128-CBC cipher text, HMAC-SHA256 over all of it,
// the whole base64url encoded. The 32-byte key is the signing key followed by the encryption key.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Fernet
{
    public static class SimpleFernet
    {
        public static string Encrypt(byte[] key, byte[] data)
        {
            if (key == null || key.Length != 32)
                throw new ArgumentException("Fernet key must be 32 bytes.", nameof(key));

            var seconds = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            var header = new byte[25];
            header[0] = 0x80;
            for (var i = 0; i < 8; i++)
                header[8 - i] = (byte)(seconds >> (8 * i));

            byte[] cipherText;
            using (var aes = Aes.Create())
            {
                aes.Key = key.Skip(16).ToArray();
                aes.GenerateIV();
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                Buffer.BlockCopy(aes.IV, 0, header, 9, 16);
                using (var encryptor = aes.CreateEncryptor())
                    cipherText = encryptor.TransformFinalBlock(data, 0, data.Length);
            }

            var signed = header.Concat(cipherText).ToArray();
            using (var hmac = new HMACSHA256(key.Take(16).ToArray()))
                return signed.Concat(hmac.ComputeHash(signed)).ToArray().UrlSafe64Encode();
        }
    }

    public static class Utils
    {
        public static string UrlSafe64Encode(this byte[] bytes)
        {
            return Convert.ToBase64String(bytes).Replace('+', '-').Replace('/', '_');
        }

        public static byte[] UrlSafe64Decode(this string text)
        {
            return Convert.FromBase64String(text.Replace('-', '+').Replace('_', '/'));
        }

        /// <summary>URL-safe base64 of the text's UTF-8 bytes.</summary>
        public static string ToBase64String(this string text)
        {
            return Encoding.UTF8.GetBytes(text).UrlSafe64Encode();
        }
    }
}
