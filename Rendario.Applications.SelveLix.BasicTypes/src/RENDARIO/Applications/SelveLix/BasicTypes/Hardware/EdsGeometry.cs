/*
 * Holds a fixed table of EDS detector angles keyed by SEM model name. It exposes the table
 * read-only, looks up an angle from a SEM type by prefix (falling back to 35), and finds all SEM
 * names whose angle equals a requested value within 0.01.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Rendario.Applications.SelveLix.BasicTypes.Hardware
{
    public class EdsGeometry
    {
        private static readonly Dictionary<string, double> edsDetectorAngle = new Dictionary<string, double>(StringComparer.InvariantCultureIgnoreCase)
            {
                { "Apreo", 35 },
                { "Apreo 2", 35 },
                { "Helios", 35 },
                { "Prisma E", 35 },
                { "Quanta FEG", 35 },
                { "Quanta", 35 },
                { "Quattro", 35 },
                { "Scios", 31 },
                { "Scios2", 31 },
                { "Scios 2", 31 },
                { "Teneo", 31 },
                { "Mobile", 38 },
            };
            
        public IReadOnlyDictionary<string, double> EdsDetectorAngle => edsDetectorAngle;

        public static double GetXrayDetectorAngleBackup(string semType)
        {
            if (semType != null)
            {
                semType = semType.Trim().ToLower();
                // Several keys overlap as prefixes ("Apreo"/"Apreo 2", "Quanta"/"Quanta FEG",
                // "Scios"/"Scios2"/"Scios 2"), but each overlapping group shares one angle, so the
                // first match gives the same result whatever the enumeration order.
                foreach (var semToEds in edsDetectorAngle)
                {
                    var semName = semToEds.Key.ToLower().Trim();
                    // The input and the key are both lower-cased and trimmed, so " scios 2 lab "
                    // matches "scios" and returns 31.
                    if (semType.StartsWith(semName)) return semToEds.Value;
                }
            }

            // Null input, or a SEM type matching no key, gets the default of 35.
            return 35;
        }


        public static IReadOnlyList<string> GetSemForEdsDetectorAngle(double requestedDetectorAngle)
        {
            // The tolerance absorbs floating-point noise. A request of 31 returns "Scios",
            // "Scios2", "Scios 2" and "Teneo", and an angle not in the table returns an empty
            // list.
            return 
                edsDetectorAngle
                .Where(kvp => Math.Abs(kvp.Value - requestedDetectorAngle) < 0.01)
                .Select(kvp => kvp.Key)
                .ToList();
        }
    }
}
