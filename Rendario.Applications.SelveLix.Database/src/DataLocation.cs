/*
 * Works out where database files live. An instance builds a per-id ".db" path inside a given
 * folder. The static members choose between a local "Resources" folder and a per-version folder
 * under the common application data directory. When "Resources" is absent, reading
 * ReferenceDbFolder first tries to seed that versioned folder with a modified reference database
 * copied from an earlier minor version or from a fixed fallback location. GetReferenceDbFilePath
 * then picks the file name that matches whichever folder is in use.
 */
using System;
using System.IO;

namespace Rendario.Applications.SelveLix.Database
{
    public class DataLocation
    {
        private string _dbFile;
        public void Update(string folder, string id)
        {
            // ChangeExtension replaces any extension on id or appends one, so folder "C:\data"
            // with id "sample.tmp" gives "C:\data\sample.db"; DbFile stays null until this is
            // called.
            _dbFile = Path.Combine(folder, Path.ChangeExtension(id, "db"));
        }

        public string DbFile => _dbFile;

        public static string ReferenceDbFolder
        {
            get
            {
                string folder;
                // GetFullPath resolves the relative name against the process's current directory,
                // so the outcome depends on where the process was started.
                var referenceDb = Path.GetFullPath(Path.Combine(@"Resources"));
                if (!Directory.Exists(referenceDb))
                {
                    // This runs on every read of the property while "Resources" is missing, but it
                    // copies only when the target file does not exist yet.
                    CopyDbFromPreviousVersion();
                    var version = typeof(DataLocation).Assembly.GetName().Version;

                    // Must stay the same as the target folder built in CopyDbFromPreviousVersion,
                    // or the copied file would not be found here.
                    folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder
                            .CommonApplicationData),
                        "Brimerel Scientific",
                        $"Mineral Reference {version.Major}.{version.Minor}");
                }
                else
                {
                    folder = referenceDb;
                }

                return folder;

            }
        }

        private static void CopyDbFromPreviousVersion()
        {
            var version = typeof(DataLocation).Assembly.GetName().Version;
            var targetFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder
                .CommonApplicationData),
                "Brimerel Scientific",
                $"Mineral Reference {version.Major}.{version.Minor}");

            var targetDbFile = Path.Combine(targetFolder, "MineralReferenceStandardModified.db");
            // An existing modified database is never overwritten.
            if (!File.Exists(targetDbFile))
            {
                Directory.CreateDirectory(targetFolder);
                // Walks downward and the first hit wins, so the newest earlier version is
                // preferred; version 2.17 checks 2.16, 2.15 and 2.14 in that order, while a minor
                // of 14 or less skips the loop.
                for (int previousMinor = version.Minor - 1; previousMinor >= 14; previousMinor--)
                {
                    var previousVersionFolder = Path.Combine(Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder
                            .CommonApplicationData),
                        "Brimerel Scientific",
                        $"Mineral Reference {version.Major}.{previousMinor}"));

                    // Minor 14 folders hold the unmodified file name; 15 and later hold the
                    // modified name.
                    var previousVersionDb = Path.Combine(previousVersionFolder, previousMinor < 15 ? "MineralReferenceStandard.db" : "MineralReferenceStandardModified.db");

                    if (File.Exists(previousVersionDb))
                    {
                        File.Copy(previousVersionDb, targetDbFile, true);
                        return;
                    }
                }

                // This is reached only when no earlier versioned copy exists; if this file is
                // absent too, nothing is copied and the created folder stays empty.
                var terravoltaDbLocation = @"C:\ProgramData\RENDARIO\Mineral Reference\MineralReferenceStandard.db";
                if (File.Exists(terravoltaDbLocation))
                {
                    File.Copy(terravoltaDbLocation, targetDbFile, true);
                }
            }
        }

        public static string GetReferenceDbFilePath()
        {
            // The local "Resources" folder holds the standard file and the versioned folder holds
            // the modified one; despite its name, folder holds a file name.
            var folder = Directory.Exists(Path.GetFullPath(Path.Combine(@"Resources"))) ?
                "MineralReferenceStandard.db" : "MineralReferenceStandardModified.db";

            return Path.Combine(ReferenceDbFolder, folder);
        }
    }
}
