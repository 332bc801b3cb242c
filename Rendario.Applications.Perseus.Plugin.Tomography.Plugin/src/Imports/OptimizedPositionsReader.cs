/*
 * Reads two optional optimized position values from a system configuration XML file under the
 * common application data folder and returns one of them per instrument mode. The constructor
 * loads the file at once, and LoadOptimizedPositions can be called later to reload it. Values are
 * copied into the single OptimizedPositions instance that GetOptimizedPositionForMode reads, so
 * both stay null until a file containing those elements has been read.
 */
using System;
using System.Configuration;
using System.IO;
using System.Xml.Serialization;
using Maps.LoggingService;
using Rendario.Applications.Perseus.Plugin.TEM.Manager;
using Rendario.Applications.Perseus.Plugin.TEM.Manager.MicroscopeAbstraction;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Imports
{
    /// <summary>
    /// XmlSerializer maps the file's SystemConfigurationParameters root to this type and by default
    /// ignores the file's other elements.
    /// </summary>
    [XmlRoot("SystemConfigurationParameters")]
    public class OptimizedPositions
    {
        [XmlElement]
        public double? OptimizedPosition { get; set; }

        [XmlElement]
        public double? OptimizedPositionStem { get; set; }
    }

    public class OptimizedPositionsReader : IOptimizedPositionsReader
    {
        private const string SystemConfigurationRelativePath = @"Contoso Instruments\Configuration\system.config";

        private readonly string systemConfigPath;
        private readonly OptimizedPositions optimizedPositions;

        public OptimizedPositionsReader()
        {
            systemConfigPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), SystemConfigurationRelativePath);
            optimizedPositions = new OptimizedPositions();
            LoadOptimizedPositions();
        }

        public double? GetOptimizedPositionForMode(InstrumentMode instrumentMode)
        {
            switch (instrumentMode)
            {
                // TEM and Diffraction share one value, STEM has its own, and any other mode gets
                // null.
                case InstrumentMode.TEM:
                case InstrumentMode.Diffraction:
                    return optimizedPositions.OptimizedPosition;
                case InstrumentMode.STEM:
                    return optimizedPositions.OptimizedPositionStem;
                default:
                    return null;
            }
        }

        public void LoadOptimizedPositions()
        {
            Deserialize();
        }

        private void Deserialize()
        {
            try
            {
                // A missing file is not an error: earlier values are kept, which on the first load
                // means both stay null.
                if (!File.Exists(systemConfigPath))
                {
                    return;
                }

                XmlSerializer serializer = new XmlSerializer(typeof(OptimizedPositions));
                using (StreamReader reader = new StreamReader(systemConfigPath))
                {
                    OptimizedPositions positions = (OptimizedPositions)serializer.Deserialize(reader);
                    optimizedPositions.OptimizedPosition = positions.OptimizedPosition;
                    optimizedPositions.OptimizedPositionStem = positions.OptimizedPositionStem;
                }
            }
            catch (Exception ex)
            {
                Log.Error(this, "Error when trying to read from OptimizedPositions file: " + ex.Message, null);
                // Rethrown after logging, so a malformed file makes the constructor throw.
                throw;
            }
        }
    }
}
