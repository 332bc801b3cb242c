/*
 * Decides whether a Falcon EC detector is reported as the DragonFly type or the Falcon type, based
 * only on the commercial name the IOM detector gives. The explicit interface method forwards to a
 * protected virtual Get, so subclasses can change the choice. It logs both the start of the choice
 * and the result.
 */
namespace TemApp.OneOmp.Generic.Falcon
{
    using Rendario.Applications.Common.Logging;
    using Rendario.Applications.Common.Omp.Interface;

    using TemApp.OneOmp.Interfaces;

    /// <summary>
    /// Falcon EC camera type provider for TEM 7.2 and later.
    /// </summary>
    public class FalconECCameraTypeProviderV2 : ICameraTypeProvider<FalconEcCameraDetectorType>
    {
        /// <summary>Access <see cref="LogMessage"/>.</summary>
        protected LogMessage Log { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FalconECCameraTypeProviderV2"/> class.
        /// </summary>
        public FalconECCameraTypeProviderV2()
        {
            // The logger is tagged with the runtime type, so a subclass logs under its own name.
            this.Log = new LogMessage(Constants.LogOriginator, this.GetType());
        }

        /// <inheritdoc />
        protected virtual FalconEcCameraDetectorType Get<TIomCameraDetector>(TIomCameraDetector iomCameraDetector)
            where TIomCameraDetector : IIomCameraDetector
        {
            this.Log.Developer2.Information("Using FalconECCameraTypeProviderV2 for TEM 7.2 and later.");

            // A name in the list maps to DragonFly, and any other name, including null, maps to
            // Falcon.
            var cameraType = CameraIsDragonFly(iomCameraDetector.CommercialName)
                                 ? FalconEcCameraDetectorType.DragonFly
                                 : FalconEcCameraDetectorType.Falcon;

            // The commercial name is logged next to the chosen type, so a wrong mapping can be
            // traced to the exact name string.
            this.Log.Developer2.Information($"Detected {cameraType} (Commercial Name: {iomCameraDetector.CommercialName}).");
            return cameraType;
        }

        private static bool CameraIsDragonFly(string commercialName)
        {
            // The comparison is exact and case-sensitive string equality, so a name that differs
            // only in case or spacing is not matched.
            return commercialName == Constants.CommercialNameFalcon4
                   || commercialName == Constants.CommercialNameFalcon4i
                   || commercialName == Constants.CommercialNameFalcon5
                   || commercialName == Constants.CommercialNameFalconC
                   || commercialName == Constants.CommercialNameDragonFly3;
        }

        FalconEcCameraDetectorType ICameraTypeProvider<FalconEcCameraDetectorType>.Get<TIomCameraDetector>(TIomCameraDetector iomCameraDetector)
        {
            // Explicit members cannot be overridden, so forwarding to the virtual Get lets
            // subclasses change the mapping.
            return this.Get(iomCameraDetector);
        }
    }
}
