using Maps.LoggingService;
using Maps.Plugin.Phenom.Manager.Interfaces;

namespace Maps.Plugin.Phenom.Manager
{
    /// <summary>
    /// Represents the serializable parameters of a phenom template acquisition.
    /// </summary>
    public class PhenomTemplateAcquisitionParameters : PhenomAcquisitionParameters, IPhenomTemplateAcquisitionParamaters
    {
        #region Serialized properties
        /// <summary>
        /// Scan resolution: whether to use it.
        /// </summary>
        public bool UseScanResolution
        {
            // When a flag was never stored, Get returns false, so templates saved without it do
            // not apply that setting.
            get { return Get<bool>(); }
            set { Set(value); }
        }

        /// <summary>
        /// Frame count: whether to use it.
        /// </summary>
        public bool UseFrameCount
        {
            // Each flag is stored under its property name through CallerMemberName, so renaming a
            // property loses its saved value.
            get { return Get<bool>(); }
            set { Set(value); }
        }

        /// <summary>
        /// Detector name: whether to use it.
        /// </summary>
        public bool UseDetector
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        /// <summary>
        /// HDR enabled: whether to use it.
        /// </summary>
        public bool UseHdr
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        /// <summary>
        /// Horizontal field width (hfw): whether to use it.
        /// </summary>
        public bool UseHfw
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        /// <summary>
        /// High voltage value: whether to use it.
        /// </summary>
        public bool UseHighVoltage
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        /// <summary>
        /// Spot size value: whether to use it.
        /// </summary>
        public bool UseSpotSize
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        /// <summary>
        /// Contrast value: whether to use it.
        /// </summary>
        public bool UseContrast
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        /// <summary>
        /// Brightness value: whether to use it.
        /// </summary>
        public bool UseBrightness
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }

        /// <summary>
        /// Vacuum mode: whether to use it.
        /// </summary>
        public bool UseVacuum
        {
            get { return Get<bool>(); }
            set { Set(value); }
        }
        #endregion
    }
}
