namespace Maps.Plugin.Phenom.Manager.Interfaces
{
    /// <summary>
    /// Phenom template acquisition parameters.
    /// </summary>
    public interface IPhenomTemplateAcquisitionParamaters : IPhenomAcquisitionParameters
    {
        /// <summary>
        /// Use the HFW attribute of the parameters.
        /// </summary>
        bool UseHfw { get; set; }

        /// <summary>
        /// Use the scan resolution attribute of the parameters.
        /// </summary>
        bool UseScanResolution { get; set; }

        /// <summary>
        /// Use the frame count attribute of the parameters.
        /// </summary>
        bool UseFrameCount { get; set; }
        
        /// <summary>
        /// Use the detector attribute of the parameters.
        /// </summary>
        bool UseDetector { get; set; }

        /// <summary>
        /// Use the HDR attribute of the parameters.
        /// </summary>
        bool UseHdr { get; set; }

        /// <summary>
        /// Use the HV attribute of the parameters.
        /// </summary>
        bool UseHighVoltage { get; set; }

        /// <summary>
        /// Use the spot size attribute of the parameters.
        /// </summary>
        bool UseSpotSize { get; set; }

        /// <summary>
        /// Use the contrast attribute of the parameters.
        /// </summary>
        bool UseContrast { get; set; }

        /// <summary>
        /// Use the brightness attribute of the parameters.
        /// </summary>
        bool UseBrightness { get; set; }

        /// <summary>
        /// Use the vacuum attribute of the parameters.
        /// </summary>
        bool UseVacuum { get; set; }

    }
}
