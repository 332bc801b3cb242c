/*
 * Keeps four microscope-model settings in a plain text file of name=value lines. The constructor
 * reads whichever keys the file holds and leaves the property defaults for the rest. Save writes
 * all four back over the whole file. Numbers are parsed and formatted with the invariant culture,
 * so a file written under one locale reads back under another.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Rendario.Applications.Common.Omp.Interface
{
    /// <summary>
    /// Settings of the microscope model that the user or the model itself can change.
    /// </summary>
    public interface IOmpConfiguration
    {
        /// <summary>Seconds the beam needs to settle after unblanking; negative when not yet known.</summary>
        double BeamBlankerUnblankSettingTime { get; set; }
        string BioQuantumCameraDetectorRootStoragePath { get; set; }
        double CameraInsertionDelay { get; set; }
        double FalconStorageServerConnectionTimeout { get; set; }
        void Save();
    }

    /// <summary>
    /// The model settings, kept in a settings file: read when created, written by Save.
    /// </summary>
    public class OmpConfigurationBase : IOmpConfiguration
    {
        /// <summary>
        /// The default location is Rendario\OmpConfiguration.txt under the current user's local
        /// application data folder.
        /// </summary>
        public OmpConfigurationBase()
            : this(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Rendario", "OmpConfiguration.txt"))
        {
        }

        public OmpConfigurationBase(string settingsFile)
        {
            SettingsFile = settingsFile;
            // A missing file is not an error: every property keeps its initializer default,
            // because initializers run before this body.
            if (!File.Exists(settingsFile)) return;
            var values = new Dictionary<string, string>();
            foreach (var line in File.ReadAllLines(settingsFile))
            {
                // Splits at the first '=' only, so "A=b=c" gives key A and value "b=c". Lines with
                // no '=', or that start with it, are skipped, and a repeated key keeps its last
                // value.
                var i = line.IndexOf('=');
                if (i > 0) values[line.Substring(0, i)] = line.Substring(i + 1);
            }
            // Unknown keys are ignored. A malformed number makes double.Parse throw, and
            // construction fails.
            if (values.TryGetValue(nameof(BeamBlankerUnblankSettingTime), out var v)) BeamBlankerUnblankSettingTime = double.Parse(v, CultureInfo.InvariantCulture);
            if (values.TryGetValue(nameof(BioQuantumCameraDetectorRootStoragePath), out v)) BioQuantumCameraDetectorRootStoragePath = v;
            if (values.TryGetValue(nameof(CameraInsertionDelay), out v)) CameraInsertionDelay = double.Parse(v, CultureInfo.InvariantCulture);
            if (values.TryGetValue(nameof(FalconStorageServerConnectionTimeout), out v)) FalconStorageServerConnectionTimeout = double.Parse(v, CultureInfo.InvariantCulture);
        }

        public string SettingsFile { get; }

        public double BeamBlankerUnblankSettingTime { get; set; } = -1;
        public string BioQuantumCameraDetectorRootStoragePath { get; set; }
        public double CameraInsertionDelay { get; set; }
        public double FalconStorageServerConnectionTimeout { get; set; } = 30;

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            // A null storage path is written as an empty value, so it reads back as an empty
            // string rather than null.
            File.WriteAllLines(SettingsFile, new[]
            {
                nameof(BeamBlankerUnblankSettingTime) + "=" + BeamBlankerUnblankSettingTime.ToString(CultureInfo.InvariantCulture),
                nameof(BioQuantumCameraDetectorRootStoragePath) + "=" + BioQuantumCameraDetectorRootStoragePath,
                nameof(CameraInsertionDelay) + "=" + CameraInsertionDelay.ToString(CultureInfo.InvariantCulture),
                nameof(FalconStorageServerConnectionTimeout) + "=" + FalconStorageServerConnectionTimeout.ToString(CultureInfo.InvariantCulture)
            });
        }
    }
}
