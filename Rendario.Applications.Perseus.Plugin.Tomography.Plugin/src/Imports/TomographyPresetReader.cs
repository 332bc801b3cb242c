/*
 * Tomography presets persisted by another application are located and deserialized here, one
 * settings file per instrument mode, under a Parameters folder in the user's roaming
 * application-data directory. The constructor first builds the folder path and then the
 * mode-to-file map, and that order matters because the map is built from the path. ReadPresets
 * rejects unsupported modes and returns an empty dictionary when the file is absent or cannot be
 * parsed. Otherwise it deserializes the file with DataContractSerializer. STEM files hold
 * StemMicroscopeSettings values, which are converted so that every mode yields the same dictionary
 * type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Services;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Properties;
using Rendario.Applications.Perseus.Plugin.TEM.Manager.MicroscopeAbstraction;
using Rendario.SharedObjects;
using InstrumentMode = Rendario.Applications.Perseus.Plugin.TEM.Manager.MicroscopeAbstraction.InstrumentMode;
using Maps.LoggingService;
using Maps.Plugins.Interfaces.Services;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Imports
{
    /// <summary>
    /// Class for reading tomography presets from the persisted files.
    /// </summary>
    public class TomographyPresetReader : ITomographyPresetReader
    {
        internal const string TomographyApplicationName = "Brimerel Scientific Tomography";
        internal const string TemTomographyPresetFilename = "MicroscopeSettings.sxml";
        internal const string EftemTomographyPresetFilename = "EFTEM_MicroscopeSettings.sxml";
        internal const string StemTomographyPresetFilename = "StemMicroscopeSettings.sxml";

        /// <summary>
        /// These are extra types the serializer must recognise inside the settings graph. If a file
        /// contains an instance of a type not listed here, ReadObject throws, and both
        /// deserializers turn that into an empty result.
        /// </summary>
        internal static readonly List<Type> KnownTypeList = new List<Type>()
        {
            typeof(EerFractionation),
            typeof(EquidistantFractionation),
            typeof(VaridistantFractionation),
            typeof(DoseFractionDefinition),
            typeof(ImageStorageParameters),
            typeof(Acquisition),
            typeof(Optics)
        };
        
        private readonly ITranslationService translationService;
        private string tomographyPresetPersistencePath;
        /// <summary>
        /// Both fields are set once in the constructor and not changed afterwards.
        /// </summary>
        private Dictionary<InstrumentMode, string> tomographyPresetPersistenceFiles;

        public TomographyPresetReader(ITranslationService translationService)
        {
            this.translationService = translationService;
            // This must run before SetUpPresetPersistenceFiles, which combines the folder path
            // with each filename.
            SetUpPersistencePath();
            SetUpPresetPersistenceFiles();
        }

        private void SetUpPersistencePath()
        {
            // On Windows this resolves to the roaming AppData folder, then the application-name
            // folder, then Parameters.
            tomographyPresetPersistencePath = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                TomographyApplicationName, "Parameters");
        }

        private void SetUpPresetPersistenceFiles()
        {
            // Only EFTEM, TEM and STEM have entries, so ReadPresets rejects any other mode.
            tomographyPresetPersistenceFiles = new Dictionary<InstrumentMode, string>()
            {
                {InstrumentMode.EFTEM, Path.Combine(tomographyPresetPersistencePath, EftemTomographyPresetFilename)},
                {InstrumentMode.TEM, Path.Combine(tomographyPresetPersistencePath, TemTomographyPresetFilename)},
                {InstrumentMode.STEM, Path.Combine(tomographyPresetPersistencePath, StemTomographyPresetFilename)},
            };
        }

        public Dictionary<string, MicroscopeSettings> ReadPresets(InstrumentMode mode)
        {
            // An unsupported mode throws rather than returning an empty result. This separates a
            // caller error from a file that is simply absent.
            if (!tomographyPresetPersistenceFiles.ContainsKey(mode))
            {
                throw new ArgumentOutOfRangeException(nameof(mode),
                    Resources.TomographyPresetReader_ReadPresets_InstrumentModeNotSupported);
            }

            // A missing file is treated as having no presets, not as an error, and nothing is
            // logged.
            if (!File.Exists(tomographyPresetPersistenceFiles[mode]))
            {
                return new Dictionary<string, MicroscopeSettings>();
            }
            
            // STEM goes to its own reader, which looks up its file itself. TEM and EFTEM share one
            // reader because both files hold the same dictionary type.
            return mode == InstrumentMode.STEM ? DeserializeStem() : DeserializeTemEftem(tomographyPresetPersistenceFiles[mode]);
        }

        private Dictionary<string, MicroscopeSettings> DeserializeTemEftem(string file)
        {
            try
            {
                using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read))
                {
                    var serializer = new DataContractSerializer(typeof(Dictionary<string, MicroscopeSettings>), KnownTypeList);
                    return (Dictionary<string, MicroscopeSettings>) serializer.ReadObject(stream);
                }
            }
            catch (Exception e)
            {
                // Any failure while opening or parsing is logged with the file path and yields an
                // empty dictionary. That includes a file removed after the existence check. As a
                // result, callers see the same empty result for a corrupt file and for an empty
                // one.
                Log.Error(typeof(TomographyPresetReader), string.Format(Resources.TomographyPresetReader_Deserialize_ErrorWhenParsingPresetFile, file), e);
                return new Dictionary<string, MicroscopeSettings>();
            }
        }

        private Dictionary<string, MicroscopeSettings> DeserializeStem()
        {
            string file = tomographyPresetPersistenceFiles[InstrumentMode.STEM];
            try
            {
                using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read))
                {
                    var serializer = new DataContractSerializer(typeof(Dictionary<string, StemMicroscopeSettings>), KnownTypeList);
                    Dictionary<string, StemMicroscopeSettings> deserializedPresets = (Dictionary<string, StemMicroscopeSettings>) serializer.ReadObject(stream);
                    // Keys are kept, and each value is cast to MicroscopeSettings so the return
                    // type matches the TEM and EFTEM path.
                    return deserializedPresets.ToDictionary(x => x.Key, x => (MicroscopeSettings) x.Value);
                }
            }
            catch (Exception e)
            {
                // Here the log source is this instance, whereas the TEM and EFTEM path passes the
                // type.
                Log.Error(this, string.Format(Resources.TomographyPresetReader_Deserialize_ErrorWhenParsingPresetFile, file), e);
                return new Dictionary<string, MicroscopeSettings>();
            }
        }
    }
}
