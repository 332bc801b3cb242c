/*
 * Adapts a version-3 IOM Gardatra direct-detection context to the OMP counting, fractionating and
 * direct-detection interfaces. Most properties pass straight through to the COM context, with
 * extension methods converting fractionation types, storage parameters and reference image
 * settings between OMP and IOM forms. If the context supports IDataStorageEvents_Event, the
 * constructor links a file-name handler to it and keeps the link on the dispose stack. Each
 * notification is reposted on the EventDispatcher before DataAvailable reaches subscribers.
 * RootStoragePath is held locally and used only when storage parameters are converted.
 */
using System;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.IOM4.Camera;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.OneOmp.Interfaces;

using IomAcquisitionCameraRCW;
using IGardatraDirectDetectionCameraContext = Rendario.Applications.Common.Omp.Interface.Interface.IGardatraDirectDetectionCameraContext;
using ICameraContext = Rendario.Applications.Common.Omp.Interface.Interface.ICameraContext;
using IFractionationType = Rendario.Applications.Common.Omp.Interface.IFractionationType;
using IReferenceImageSettings = Rendario.Applications.Common.Omp.Interface.Interface.IReferenceImageSettings;

namespace TemApp.OneOmp.IOM4.Gardatra
{
    public partial class GardatraDirectDetectionCameraContext3 : CameraContext2<IIomBioQuantumCameraDetector, IGardatraDirectDetectionCameraContext3>, IGardatraDirectDetectionCameraContext, ICountingCameraContext, ICameraContext, IFractionatingCameraContext
    {
        /// <summary>
        /// Backs the explicit interface event; it is invoked only from inside the lambda that
        /// RaiseDataAvailable posts.
        /// </summary>
        private event Action<string> DataAvailable;

        // ICountingCameraContext
        protected virtual bool ElectronCounting
        {
            get => IOMCameraContext.ElectronCounting;
            set => IOMCameraContext.ElectronCounting = value;
        }

        // IFractionatingCameraContext
        protected virtual bool AlignIntegratedImage
        {
            get => IOMCameraContext.AlignIntegratedImage;
            set => IOMCameraContext.AlignIntegratedImage = value;
        }

        protected virtual IFractionationType Fractionation
        {
            get => IOMCameraContext.Fractionation.ToOmpFractionationType();
            set
            {
                // The converted IOM wrapper is disposed once the assignment finishes; if the
                // conversion yields null, ?.Object assigns null to the COM context.
                using (var iomDoseFractionationType = value.ToIomFractionationType())
                    IOMCameraContext.Fractionation = iomDoseFractionationType?.Object;
            }
        }

        protected virtual IImageStorageParameters FractionStorageParameters
        {
            get => IOMCameraContext.FractionStorageParameters.ToOmpImageStorageParameters();
            set
            {
                // The conversion reads RootStoragePath, so that path must be set before this
                // setter runs for it to affect the stored parameters.
                using (var gardatraDoseFractionsStorageParameters = value.ToIomGardatraDoseFractionsStorageParameters(RootStoragePath))
                {
                    // The wrapper is disposed when the using block ends, after the COM context has
                    // taken the object.
                    IOMCameraContext.FractionStorageParameters = gardatraDoseFractionsStorageParameters.Object;
                }
            }
        }

        /// <summary>
        /// Calls GetNumberOfFrames on every read; the value is not cached.
        /// </summary>
        protected virtual int NumberOfFrames => IOMCameraContext.GetNumberOfFrames();

        /// <summary>
        /// Derived on every read from the COM context's current fraction storage parameters.
        /// </summary>
        protected virtual bool CompressionEnabled => IOMCameraContext.FractionStorageParameters.ToCompressionEnabled();

        // IGardatraDirectDetectionCameraContext
        protected virtual int StoredSuperResolutionFactor
        {
            get => IOMCameraContext.StoredSuperResolutionFactor;
            set => IOMCameraContext.StoredSuperResolutionFactor = value;
        }

        protected virtual IReferenceImageSettings ReferenceImageSettings
        {
            get => IOMCameraContext.ReferenceImageSettings.ToOmpReferenceImageSettings();
            set => IOMCameraContext.ReferenceImageSettings = value.ToIomReferenceImageSettings();
        }

        /// <summary>
        /// Not forwarded to the COM context; FractionStorageParameters reads it only while
        /// converting a new value.
        /// </summary>
        protected virtual string RootStoragePath { get; set; }

        public GardatraDirectDetectionCameraContext3(IPlatformAccess platformAccess, IIomBioQuantumCameraDetector iomCameraDetector, IGardatraDirectDetectionCameraContext3 iomCameraContext, bool releaseContext = true) : base(platformAccess, iomCameraDetector, iomCameraContext, releaseContext)
        {
            // The null check below shows that As yields null when the context lacks the events
            // interface.
            var cast = IOMCameraContext.As<IDataStorageEvents_Event>();

            // Associate receives the subscribe and unsubscribe handlers, and its result goes on
            // the DisposeStack so it is disposed along with this context.
            if (cast != null)
                DisposeStack.Push(cast.Associate(OnIDataStorageEvents_Event, OnIDataStorageEvents_EventUnregister));
            else
                Log.Developer2.Warning("IDataStorageEvents_Event not supported");
        }

        /// <summary>
        /// DataAvailable is read inside the posted lambda, so the handlers attached when the
        /// dispatcher runs it are the ones called; with none attached, nothing happens.
        /// </summary>
        protected void RaiseDataAvailable(string fileName)
        {
            PlatformAccess.EventDispatcher.Post(() => DataAvailable?.Invoke(fileName));
        }

        /// <summary>
        /// Both handlers pass the same method group, and equal delegates let the -= in the
        /// unregister handler remove what += added.
        /// </summary>
        private void OnIDataStorageEvents_Event(IDataStorageEvents_Event events) => events.DataAvailable += OnDataAvailable;

        private void OnIDataStorageEvents_EventUnregister(IDataStorageEvents_Event events) => events.DataAvailable -= OnDataAvailable;

        private void OnDataAvailable(string fileName)
        {
            RaiseDataAvailable(fileName);
        }

        #region Interface implementations

        // IGardatraDirectDetectionCameraContext
        event Action<string> IGardatraDirectDetectionCameraContext.DataAvailable
        {
            add => DataAvailable += value;
            remove => DataAvailable -= value;
        }

        // ICountingCameraContext
        bool ICountingCameraContext.ElectronCounting
        {
            get => ElectronCounting;
            set => ElectronCounting = value;
        }

        // IFractionatingCameraContext
        bool IFractionatingCameraContext.AlignIntegratedImage
        {
            get => AlignIntegratedImage;
            set => AlignIntegratedImage = value;
        }

        IFractionationType IFractionatingCameraContext.Fractionation
        {
            get => Fractionation;
            set => Fractionation = value;
        }

        IImageStorageParameters IFractionatingCameraContext.FractionStorageParameters
        {
            get => FractionStorageParameters;
            set => FractionStorageParameters = value;
        }

        int IFractionatingCameraContext.NumberOfFrames => NumberOfFrames;

        bool IFractionatingCameraContext.CompressionEnabled => CompressionEnabled;

        // IGardatraDirectDetectionCameraContext
        int IGardatraDirectDetectionCameraContext.StoredSuperResolutionFactor
        {
            get => StoredSuperResolutionFactor;
            set => StoredSuperResolutionFactor = value;
        }

        IReferenceImageSettings IGardatraDirectDetectionCameraContext.ReferenceImageSettings
        {
            get => ReferenceImageSettings;
            set => ReferenceImageSettings = value;
        }

        string IGardatraDirectDetectionCameraContext.RootStoragePath
        {
            get => RootStoragePath;
            set => RootStoragePath = value;
        }

        #endregion Interface implementations
    }
}
