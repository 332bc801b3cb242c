namespace Maps.Mineralogy.Plugin.Common
{
    using BrukerService.Interface.Types;

    /// <summary>
    /// An Xray collected.
    /// </summary>
    public class CollectedXRay
    {
        /// <summary>
        /// Gets the resulting spectrum.
        /// </summary>
        public XRaySpectrum Spectrum { get; }

        /// <summary>
        /// Gets the location of the Xray.
        /// </summary>
        public XRayLocation XRayLocation { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CollectedXRay"/> class.
        /// </summary>
        /// <param name="spectrum">Spectrum collected.</param>
        /// <param name="xRayLocation">Location the Xray was collected.</param>
        public CollectedXRay(XRaySpectrum spectrum, XRayLocation xRayLocation)
        {
            this.Spectrum = spectrum;
            this.XRayLocation = xRayLocation;
        }
    }
}
