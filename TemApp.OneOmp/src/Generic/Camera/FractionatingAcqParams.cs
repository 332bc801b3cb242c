namespace TemApp.OneOmp.Generic.Camera
{
    using Acquisition = Rendario.SharedObjects.Acquisition;
    using Rendario.Applications.Common.Omp.Interface;
    using Rendario.Applications.Common.Omp.Interface.Interface;
    using Rendario.Applications.Common.Types;
    using Rendario.SharedObjects;
    using System;
    using System.Collections.Generic;
    using TemApp.OneOmp.Interfaces;

    /// <summary>
    /// Generic implementation of <see cref="IFractionatingParams"/>
    /// </summary>
    /// <typeparam name="TIomCameraDetector">
    /// Reference to the IOM camera detector <see cref="IIomCameraDetector"/>
    /// </typeparam>
    /// <typeparam name="TCameraDetector">
    /// Reference to the Omp camera detector <see cref="ICameraDetector"/>
    /// </typeparam>
    public abstract class FractionatingAcqParams<TIomCameraDetector, TCameraDetector> :
        CameraAcqParams<TIomCameraDetector, TCameraDetector>,
        IFractionatingParams
        where TIomCameraDetector : class, IIomCameraDetector
        where TCameraDetector : class, ICameraDetector
    {
        /// <summary>
        /// Gets or sets a value indicating whether align integrated image
        /// </summary>
        protected virtual bool AlignIntegratedImage { get; set; }

        /// <summary>
        /// Gets or sets the super resolution factor for the results in pixels per physical pixel
        /// </summary>
        protected virtual int StoredSuperResolutionFactor { get; set; }

        /// <summary>
        /// Gets or sets the fractionation type that was selected
        /// </summary>
        protected virtual IFractionationType FractionationType { get; set; }

        /// <summary>
        /// Gets or sets the fraction storage parameters for the server<see cref="IImageStorageParameters"/>
        /// </summary>
        protected virtual IImageStorageParameters FractionStorageParameters { get; set; }

        /// <summary>
        /// Gets or sets the integrated image storage parameters for the server<see cref="IImageStorageParameters"/>
        /// </summary>
        protected virtual IImageStorageParameters IntegratedImageStorageParameters { get; set; }

        /// <summary>
        /// Gets intended number of frames
        /// </summary>
        protected abstract int NumberOfFrames { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FractionatingAcqParams{TIomCameraDie,TCameraDetector}"/> class
        /// </summary>
        /// <param name="iomCameraDetector">
        /// Reference to the IOM camera detector <see cref="IIomCameraDetector"/>
        /// </param>
        /// <param name="cameraDetector">
        /// Reference to the Omp camera detector <see cref="ICameraDetector"/>
        /// </param>
        protected FractionatingAcqParams(TIomCameraDetector iomCameraDetector, TCameraDetector cameraDetector)
            : base(iomCameraDetector, cameraDetector)
        {
        }

        /// <summary>
        /// Implements <see cref="FromSharedAcquisitionBase" />.
        /// </summary>
        protected override void FromSharedAcquisition(Acquisition acquisitionSettings)
        {
            base.FromSharedAcquisition(acquisitionSettings);

            // A missing dictionary or a missing key leaves the current values unchanged. Only
            // values that are present but cannot be converted cause an error.
            IDictionary<string, object> cameraSpecific = acquisitionSettings.Camera.CameraSpecificInput;
            if (cameraSpecific is not null)
            {
                if (cameraSpecific.TryGetValue("AlignIntegratedImageEnabled", out object alignIntegratedImageValue))
                {
                    try
                    {
                        // Only InvalidCastException is turned into InvalidOperationException. A
                        // FormatException from Convert, for example on the string "yes", is passed
                        // on unwrapped.
                        AlignIntegratedImage = Convert.ToBoolean(alignIntegratedImageValue);
                    }
                    catch (InvalidCastException e)
                    {
                        throw new InvalidOperationException(
                            "Invalid data in camera specific input (AlignIntegratedImageEnabled)",
                            e);
                    }
                }

                if (cameraSpecific.TryGetValue("SuperResolutionFactor", out object superResolutionFactorValue))
                {
                    try
                    {
                        // Overflow and format errors from Convert.ToInt32 are not caught here;
                        // only cast failures are wrapped.
                        StoredSuperResolutionFactor = Convert.ToInt32(superResolutionFactorValue);
                    }
                    catch (InvalidCastException e)
                    {
                        throw new InvalidOperationException(
                            "Invalid data in camera specific input (SuperResolutionFactor)",
                            e);
                    }
                }

                if (cameraSpecific.TryGetValue("FractionationSettings", out object fractionationType))
                {
                    try
                    {
                        // A null value here gives a null FractionationType, and later the revisor
                        // then turns fractionation off.
                        FractionationType = (IFractionationType)fractionationType;
                    }
                    catch (InvalidCastException e)
                    {
                        throw new InvalidOperationException(
                            "Invalid data in camera specific input (FractionationSettings)", e);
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

            // Keys already present are left unchanged. Missing entries are filled from this
            // object's properties.
            if (!camSpecific.ContainsKey("AlignIntegratedImageEnabled"))
            {
                bool value = AlignIntegratedImage;
                camSpecific["AlignIntegratedImageEnabled"] = value;
            }

            if (!camSpecific.ContainsKey("SuperResolutionFactor"))
            {
                int value = StoredSuperResolutionFactor;
                camSpecific["SuperResolutionFactor"] = value;
            }

            if (!camSpecific.ContainsKey("FractionationSettings"))
            {
                // The fractionation type may be stored as null.
                camSpecific["FractionationSettings"] = FractionationType;
            }

            return acquisitionSettings;
        }

        IFractionationType IFractionatingParams.FractionationType
        {
            get
            {
                return FractionationType;
            }
            set
            {
                FractionationType = value;
            }
        }

        IImageStorageParameters IFractionatingParams.FractionStorageParameters
        {
            get
            {
                return FractionStorageParameters;
            }
            set
            {
                FractionStorageParameters = value;
            }
        }

        IImageStorageParameters IFractionatingParams.IntegratedImageStorageParameters
        {
            get
            {
                return IntegratedImageStorageParameters;
            }
            set
            {
                IntegratedImageStorageParameters = value;
            }
        }

        /// <summary>
        /// NumberOfFrames reports the stored value, while GetNumberOfFrames may work the count out.
        /// Derived classes define both.
        /// </summary>
        int IFractionatingParams.NumberOfFrames => NumberOfFrames;

        int IFractionatingParams.GetNumberOfFrames()
        {
            return GetNumberOfFrames();
        }

        protected abstract int GetNumberOfFrames();
    }
}
