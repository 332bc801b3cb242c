using System.Configuration;
using System.Globalization;
using Rendario.Applications.Perseus.Base.Types;

namespace Rendario.Applications.Perseus.Plugin.TEM.Manager
{
    /// <summary>
    /// The TEM plug-in's settings, read once from the application settings:
    /// EnableTomographyTilingCorrection (true/false) and StageAxisAngleCorrection (degrees).
    /// </summary>
    public class TemConfiguration
    {
        private static TemConfiguration current;

        public static TemConfiguration Current => current ?? (current = new TemConfiguration());

        public TemConfiguration()
        {
            var settings = ConfigurationManager.AppSettings;
            EnableTomographyTilingCorrection = bool.TryParse(settings["EnableTomographyTilingCorrection"], out var enable) && enable;
            var correction = double.TryParse(settings["StageAxisAngleCorrection"], NumberStyles.Float, CultureInfo.InvariantCulture, out var degrees) ? degrees : 0;
            MicroscopeSettings = new TemMicroscopeSettings { StageAxisAngleCorrection = Angle.FromDegrees(correction) };
        }

        public bool EnableTomographyTilingCorrection { get; set; }

        public TemMicroscopeSettings MicroscopeSettings { get; }
    }

    public class TemMicroscopeSettings
    {
        /// <summary>
        /// The angle between the stage axes and the orthogonal frame.
        /// </summary>
        public Angle StageAxisAngleCorrection { get; set; }
    }
}
