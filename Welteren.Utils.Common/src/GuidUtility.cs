namespace Welteren.Utils.Common
{
    using global::System;
    using global::System.Linq;
    using global::System.Security.Cryptography;
    using global::System.Text;

    public static class GuidUtility
    {
        /// <summary>
        /// Values are the UUID version numbers written into the high nibble of byte 6.
        /// </summary>
        public enum UuidVersionMethod
        {
            Md5Hashing = 0x03,
            Sha1Hashing = 0x05,
        }

        public static readonly Guid DnsNamespace = new Guid("6ba7b810-9dad-11d1-80b4-00c04fd430c8");
        public static readonly Guid UrlNamespace = new Guid("6ba7b811-9dad-11d1-80b4-00c04fd430c8");
        public static readonly Guid IsoOidNamespace = new Guid("6ba7b812-9dad-11d1-80b4-00c04fd430c8");


        public static Guid CreateElementReferenceSpectraGuid(string name)
        {
            return Create(GuidNamespaces.ElementReferenceSpectraSpace, name);
        }

        public static Guid CreateMineralReferenceSpectraGuid(string name)
        {
            return Create(GuidNamespaces.MineralReferenceSpectraSpace, name);
        }

        public static Guid CreateSecondaryListGuid(string secondaryListName)
        {
            return Create(GuidNamespaces.SecondaryListNameSpace, secondaryListName);
        }

        public static Guid CreateSecondaryListEntryGuid(string secondaryListEntryName)
        {
            return Create(GuidNamespaces.SecondaryListEntryNameSpace, secondaryListEntryName);
        }

        public static Guid CreateBseCalibrationGuid(string referenceMaterialName)
        {
            return Create(GuidNamespaces.BseCalibrationNameSpace, referenceMaterialName);
        }

        public static Guid CreateSolidSolutionGuid(string name)
        {
            return Create(GuidNamespaces.SolidSolutionNamespace, name);
        }

        public static Guid CreateSolidSolutionCompositionalRangeDefinitionGuid(string name)
        {
            return Create(GuidNamespaces.SolidSolutionCompositionalRangeDefinitionNamespace, name);
        }

        public static Guid CreateSolidSolutionSeriesCompositionalRangeDefinitionGuid(string name)
        {
            return Create(GuidNamespaces.SolidSolutionSeriesCompositionalRangeDefinitionNamespace, name);
        }

        public static Guid CreateReportGroupingGuid(string name)
        {
            return Create(GuidNamespaces.ReportGroupingNameSpace, name);
        }

        public static Guid CreateSolidSolutionCompositionalRangeGuid(string name)
        {
            return Create(GuidNamespaces.SolidSolutionCompositionalRangeNamespace, name);
        }


        public static Guid CreateCategoryGuid(string name)
        {
            return Create(GuidNamespaces.Category, name);
        }

        /// <summary>
        /// A blank name falls back to the tileset GUID string, so unnamed items get distinct IDs
        /// for each tileset.
        /// </summary>
        public static Guid CreateReplicateGuid(string name, Guid tilesetGuid)
        {
            if(string.IsNullOrWhiteSpace(name))
                name = tilesetGuid.ToString();

            return Create(GuidNamespaces.ReplicateNameSpace, name);
        }

        public static Guid CreateSizeFractionGuid(string name, Guid tilesetGuid)
        {
            if (string.IsNullOrWhiteSpace(name))
                name = tilesetGuid.ToString();

            return Create(GuidNamespaces.SizeFractionNameSpace, name);
        }

        public static Guid CreateSampleGuid(string name, Guid tilesetGuid)
        {
            if (string.IsNullOrWhiteSpace(name))
                name = tilesetGuid.ToString();

            return Create(GuidNamespaces.SampleNameSpace, name);
        }

        public static Guid CreateSurveyGuid(string name, Guid tilesetGuid)
        {
            if (string.IsNullOrWhiteSpace(name))
                name = tilesetGuid.ToString();

            return Create(GuidNamespaces.SurveyNameSpace, name);
        }
      
        public static Guid CreateProjectGuid(string name, Guid tilesetGuid)
        {
            if (string.IsNullOrWhiteSpace(name))
                name = tilesetGuid.ToString();

            return Create(GuidNamespaces.ProjectNameSpace, name);
        }


        /// <summary>
        /// Try to parse a string as guid.
        /// </summary>
        /// <param name="value">guid string</param>
        /// <param name="guid">parsed guid</param>
        /// <returns><c>true</c> if <paramref name="value"/> was a valid guid</returns>
        public static bool TryParse(string value, out Guid guid)
        {
            return Guid.TryParse(value, out guid);
        }

        public static string ToLowerNoDashString(this Guid guid)
        {
            return guid.ToString("N");
        }

        public static Guid FromLowerNoDashString(string value)
        {
            var actual = TryFromLowerNoDashString(value);

            if (actual == null)
                throw new FormatException($"The string '{value}' is not a no-dash lowercase GUID.");

            return actual.Value;
        }

        /// <summary>
        /// Accepts only the exact lowercase 32-digit form. "ABC..." or a dashed form returns null,
        /// even though Guid.TryParse accepts them.
        /// </summary>
        public static Guid? TryFromLowerNoDashString(string value) =>
            TryParse(value, out var actual) && value == actual.ToLowerNoDashString()
                ? actual
                : (Guid?) null;

        /// <summary>
        /// Creates a name-based UUID using the algorithm from RFC 4122 §4.3.
        /// </summary>
        /// <param name="namespaceId">The ID of the namespace.</param>
        /// <param name="name">The name (within that namespace).</param>
        /// <returns>A UUID derived from the namespace and name.</returns>
        public static Guid Create(Guid namespaceId, string name)
        {
            return Create(namespaceId, name, UuidVersionMethod.Sha1Hashing);
        }

        /// <summary>
        /// Creates a name-based UUID using the algorithm from RFC 4122 §4.3.
        /// </summary>
        /// <param name="namespaceId">The ID of the namespace.</param>
        /// <param name="name">The name (within that namespace).</param>
        /// <param name="version">The version.</param>
        /// <returns>A UUID derived from the namespace and name.</returns>
        public static Guid Create(Guid namespaceId, string name, UuidVersionMethod version)
        {
            // The name is lower-cased with the invariant culture, so "Quartz" and "quartz" give the
            // same GUID, whatever the current culture of the machine.
            if (name == null)
                throw new ArgumentNullException("name");

            // convert the lower-cased name to a sequence of octets (step 3)
            // ASSUME: UTF-8 encoding is always appropriate
            var nameBytes = Encoding.UTF8.GetBytes(name.ToLowerInvariant());

            return Create(namespaceId, nameBytes, version);
        }

        /// <summary>
        /// Creates a name-based UUID using the algorithm from RFC 4122 §4.3.
        /// </summary>
        /// <param name="namespaceId">The ID of the namespace.</param>
        /// <param name="nameBytes">The name (within that namespace).</param>
        /// <returns>A UUID derived from the namespace and name.</returns>
        public static Guid Create(Guid namespaceId, byte[] nameBytes)
        {
            return Create(namespaceId, nameBytes, UuidVersionMethod.Sha1Hashing);
        }

        /// <summary>
        /// Creates a name-based UUID using the algorithm from RFC 4122 §4.3.
        /// </summary>
        /// <param name="namespaceId">The ID of the namespace.</param>
        /// <param name="nameBytes">The name (within that namespace).</param>
        /// <param name="version">The version.</param>
        /// <returns>A UUID derived from the namespace and name.</returns>
        public static Guid Create(Guid namespaceId, byte[] nameBytes, UuidVersionMethod version)
        {
            // Only versions 3 and 5 reach here. Any other cast value throws.
            switch ((int)version)
            {

                case 3:
                case 5:
                    {

                        // convert the namespace UUID to network order (step 3)
                        var namespaceBytes = namespaceId.ToByteArray();
                        // Guid.ToByteArray stores the first three fields little-endian, but the
                        // hash needs big-endian bytes, so the GUID is swapped to match other UUID
                        // implementations.
                        SwapByteOrder(namespaceBytes);

                        // compute the hash of the name space ID concatenated with the name (step 4)
                        var data = namespaceBytes.Concat(nameBytes).ToArray();
                        byte[] hash;

                        // Version 3 hashes with MD5 and version 5 with SHA-1. Both are at least 16
                        // bytes, so the copy below always fits.
                        using (HashAlgorithm algorithm = version == UuidVersionMethod.Md5Hashing ? (HashAlgorithm)MD5.Create() : SHA1.Create())
                        {
                            hash = algorithm.ComputeHash(data);
                        }

                        // most bytes from the hash are copied straight to the bytes of the new GUID (steps 5-7, 9, 11-12)
                        var newGuid = new byte[16];
                        Array.Copy(hash, 0, newGuid, 0, 16);

                        // set the four most significant bits (bits 12 through 15) of the time_hi_and_version field to the appropriate 4-bit version number from Section 4.1.3 (step 8)
                        newGuid[6] = (byte)((newGuid[6] & 0x0F) | ((int)version << 4));

                        // set the two most significant bits (bits 6 and 7) of the clock_seq_hi_and_reserved to zero and one, respectively (step 10)
                        newGuid[8] = (byte)((newGuid[8] & 0x3F) | 0x80);

                        // convert the resulting UUID to local byte order (step 13)
                        SwapByteOrder(newGuid);
                        // The bytes are swapped back first so the Guid constructor's little-endian
                        // fields print as the big-endian UUID text.
                        return new Guid(newGuid);
                    }
            }

            throw new ArgumentOutOfRangeException("version", "version must be either 3 or 5.");
        }

        /*
		 * Converts a GUID (expressed as a byte array) to/from network order (MSB-first).
		 */
        internal static void SwapByteOrder(byte[] guid)
        {
            // Reverses the 4-byte field, then the two 2-byte fields. The last 8 bytes are already
            // in order.
            SwapBytes(guid, 0, 3);
            SwapBytes(guid, 1, 2);
            SwapBytes(guid, 4, 5);
            SwapBytes(guid, 6, 7);
        }

        private static void SwapBytes(byte[] guid, int left, int right)
        {
            var temp = guid[left];
            guid[left] = guid[right];
            guid[right] = temp;
        }
    }
}
