/*
 * Normalises SEM and EDS detector names reported by hardware into a smaller set of names. SEM
 * names are matched by a case-insensitive prefix against a fixed table, and the replacement from
 * the matching entry is returned. Detector names are looked up exactly, ignoring case, and
 * collapsed to one name per XFlash series. Null, empty or unmatched input is returned unchanged in
 * both cases.
 */
using System;
using System.Collections.Generic;

namespace Rendario.Applications.SelveLix.BasicTypes.Hardware
{
    public sealed class DeviceNameMangler
    {
        public const string BrukerXFlash5Series = "XFlash 5030";
        public const string BrukerXFlash6Series = "XFlash 6 Series";
        public const string BrukerXFlash7Series = "XFlash 7 Series";

        /// <summary>
        /// Keys are prefixes and none of them is a prefix of another, so at most one entry can
        /// match. For example, "Quanta 650" becomes "Quanta FEG" and "Prisma E" stays "Prisma E".
        /// </summary>
        private static readonly Dictionary<string, string> SemNameChanges = new Dictionary<string, string>
        {
            {"Quanta", "Quanta FEG"},
            {"Quattro", "Quattro"},
            {"Mobile", "Mobile"},
            {"Prisma", "Prisma E"},
            {"Apreo 2", "Apreo 2"},
            {"Helios", "Helios"},
        };

        /// <summary>
        /// The comparer makes the lookup ignore case, so "xflash 6|30" maps to "XFlash 6 Series". A
        /// model name such as "XFlash 6|45" that is not listed falls through unchanged.
        /// </summary>
        private static readonly Dictionary<string, string> EdsDetectorMapping = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase)
        {
            {"XFlash 5005", BrukerXFlash5Series},
            {"XFlash 5010", BrukerXFlash5Series},
            {"XFlash 5030", BrukerXFlash5Series},
            {"XFlash 5040", BrukerXFlash5Series},
            {"XFlash 5060", BrukerXFlash5Series},
            {"XFlash 5100", BrukerXFlash5Series},

            {"XFlash 6|10", BrukerXFlash6Series},
            {"XFlash 6|30", BrukerXFlash6Series},
            {"XFlash 6|60", BrukerXFlash6Series},
            {"XFlash 6|100", BrukerXFlash6Series},

            {"XFlash 7|10", BrukerXFlash7Series},
            {"XFlash 7|30", BrukerXFlash7Series},
            {"XFlash 7|60", BrukerXFlash7Series},
            {"XFlash 7|100", BrukerXFlash7Series}
        };

        public static string GetSemName(string originalSemName)
        {
            if (string.IsNullOrEmpty(originalSemName))
                return originalSemName;

            foreach (var kvp in SemNameChanges)
            {
                // Only the start of the name is compared, so any suffix the instrument appends
                // (e.g. "Helios 5 UX") still maps to "Helios".
                if (originalSemName.StartsWith(kvp.Key, StringComparison.InvariantCultureIgnoreCase))
                {
                    return kvp.Value;
                }
            }
            return originalSemName;
        }

        public static string GetXrayDetectorName(string originalXrayDetectorName)
        {
            if (string.IsNullOrEmpty(originalXrayDetectorName))
                return originalXrayDetectorName;

            // Unlike the SEM lookup this is a whole-string match, so "XFlash 6|30 extra" is not
            // recognised.
            if (EdsDetectorMapping.TryGetValue(originalXrayDetectorName, out var mappedEdsName))
                return mappedEdsName;
         
            return originalXrayDetectorName;
        }
    }
}
