namespace TemApp.OneOmp.Generic.Camera
{
    using Acquisition = Rendario.SharedObjects.Acquisition;
    using Rendario.Applications.Common.Omp.Interface;
    using Rendario.Applications.Common.Omp.Interface.Interface;
    using Rendario.SharedObjects;
    using System;
    using System.Collections.Generic;
    using TemApp.OneOmp.Interfaces;

    /// <summary>
    /// Generic implementation of <see cref="ICountingParams"/>
    /// </summary>
    /// <typeparam name="TIomCameraDetector">
    /// Reference to the IOM camera detector <see cref="IIomCameraDetector"/>
    /// </typeparam>
    /// <typeparam name="TCameraDetector">
    /// Reference to the Omp camera detector <see cref="ICameraDetector"/>
    /// </typeparam>
    public abstract class FractionatingAndDirectDetectionAcqParams<TIomCameraDetector, TCameraDetector> :
        FractionatingAcqParams<TIomCameraDetector, TCameraDetector>,
        ICountingParams
        where TIomCameraDetector : class, IIomCameraDetector
        where TCameraDetector : class, ICameraDetector
    {
        /// <summary>
        /// Gets or sets a value indicating whether electron counting
        /// </summary>
        protected virtual bool ElectronCounting { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FractionatingAndDirectDetectionAcqParams{TIomCameraDie,TCameraDetector}"/> class
        /// </summary>
        /// <param name="iomCameraDetector">
        /// Reference to the IOM camera detector <see cref="IIomCameraDetector"/>
        /// </param>
        /// <param name="cameraDetector">
        /// Reference to the Omp camera detector <see cref="ICameraDetector"/>
        /// </param>
        protected FractionatingAndDirectDetectionAcqParams(TIomCameraDetector iomCameraDetector, TCameraDetector cameraDetector)
            : base(iomCameraDetector, cameraDetector)
        {
        }

        /// <summary>
        /// Implements <see cref="FromSharedAcquisitionBase" />.
        /// </summary>
        protected override void FromSharedAcquisition(Acquisition acquisitionSettings)
        {
            base.FromSharedAcquisition(acquisitionSettings);

            IDictionary<string, object> cameraSpecific = acquisitionSettings.Camera.CameraSpecificInput;
            if (cameraSpecific is not null)
            {
                if (cameraSpecific.TryGetValue("ElectronCountingEnabled", out object electronCountingValue))
                {
                    try
                    {
                        // Same rule as the base class: only InvalidCastException is wrapped, and
                        // other Convert errors are passed on.
                        ElectronCounting = Convert.ToBoolean(electronCountingValue);
                    }
                    catch (InvalidCastException e)
                    {
                        throw new InvalidOperationException(
                            "Invalid data in camera specific input (ElectronCountingEnabled)",
                            e);
                    }
                }
            }
        }

        /// <summary>
        /// Implements <see cref="ToSharedAcquisitionBase" />.
        /// </summary>
        /// <returns></returns>
        protected override Acquisition ToSharedAcquisition()
        {
            Acquisition acquisitionSettings = base.ToSharedAcquisition();

            // Get current acq config.
            IDictionary<string, object> camSpecific = acquisitionSettings.Camera.CameraSpecificInput;

            // A value already in the dictionary wins; a missing one is filled from
            // ElectronCounting.
            if (!camSpecific.ContainsKey("ElectronCountingEnabled"))
            {
                bool value = ElectronCounting;
                camSpecific["ElectronCountingEnabled"] = value;
            }

            return acquisitionSettings;
        }

        bool ICountingParams.ElectronCounting
        {
            get
            {
                return ElectronCounting;
            }
            set
            {
                ElectronCounting = value;
            }
        }

        bool ICountingParams.AlignIntegratedImage
        {
            get
            {
                return AlignIntegratedImage;
            }
            set
            {
                AlignIntegratedImage = value;
            }
        }

        int ICountingParams.StoredSuperResolutionFactor
        {
            get
            {
                return StoredSuperResolutionFactor;
            }
            set
            {
                StoredSuperResolutionFactor = value;
            }
        }
    }
}
