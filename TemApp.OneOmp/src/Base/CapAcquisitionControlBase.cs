using System;
using System.Threading.Tasks;

using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Tasks;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.Base
{
    /// <inheritdoc cref="ICapAcquisitionControl"/>
    /// <inheritdoc cref="ICapAcquisitionControlEvents"/>
    public abstract class CapAcquisitionControlBase<TIOMIAcquisitionControl>
        : DisposableObjectBase, ICapAcquisitionControl, ICapAcquisitionControlEvents
        where TIOMIAcquisitionControl : class
    {
        /// <summary>
        /// Starting with an empty delegate keeps the event non-null even after every listener is
        /// removed, which is what lets RaiseExposureFinished invoke it without a null check.
        /// </summary>
        private event Action ExposureFinished = delegate { };

        /// <summary>
        ///     Initializes a new <see cref="CapAcquisitionControlBase{TIOMIAcquisitionControl}" /> instance.
        /// </summary>
        /// <param name="disposeStack">The instance holding references that must be released upon dispose.</param>
        /// <param name="cameraAcquisitionMode">The camera acquisition mode instance serving as host for this instance.</param>
        /// <param name="iomAcquisitionControl">
        ///     The IOM acquisition control instance serving as base for this one.
        /// </param>
        protected CapAcquisitionControlBase(IDisposeStack disposeStack, ICapCameraAcquisitionMode cameraAcquisitionMode,
            TIOMIAcquisitionControl iomAcquisitionControl)
            : base(disposeStack)
        {
            // Both dependencies are checked here so a null argument fails at construction with its
            // parameter name, not later inside a device call.
            CameraAcquisitionMode = cameraAcquisitionMode.ThrowWhenNull(nameof(cameraAcquisitionMode));
            IOMAcquisitionControl = iomAcquisitionControl.ThrowWhenNull(nameof(iomAcquisitionControl));

            // GetType() logs under the concrete derived type, not this base class.
            Log = new LogMessage(Constants.LogOriginator, GetType());
        }

        /// <summary>
        ///     To be invoked when the acquisition is finished.
        /// </summary>
        protected void RaiseExposureFinished()
        {
            // Listeners run synchronously on the caller's thread, unlike CameraTaskBase, which
            // posts to the event dispatcher; an exception from a listener propagates to the
            // caller.
            ExposureFinished.Invoke();
        }

        #region Properties

        /// <summary>
        ///     Gets or sets a log facility.
        /// </summary>
        protected ILogMessage Log { get; set; }

        /// <summary>
        ///     The camera acquisition mode instance serving as host for this instance.
        /// </summary>
        protected ICapCameraAcquisitionMode CameraAcquisitionMode { get; }

        /// <summary>
        ///     The IOM acquisition control instance serving as base for this one.
        /// </summary>
        protected TIOMIAcquisitionControl IOMAcquisitionControl { get; }

        #endregion

        #region Abstract and Virtual Methods

        /// <summary>
        ///     The server task state.
        /// </summary>
        protected abstract ServerTaskState State { get; }

        /// <summary>
        ///     Starts acquiring with defined OperationMode, ExposureTime, binning, readout area.
        /// </summary>
        protected abstract void Start();

        protected abstract void Stop();

        protected abstract void Abort();

        protected abstract void Wait();

        protected abstract Task<Result<string[]>> WaitForOffloadingFinishedAsync(string jobName);

        #endregion

        #region ICameraAcquisitionControlEvents

        event Action ICapAcquisitionControlEvents.ExposureFinished
        {
            add => ExposureFinished += value;
            remove => ExposureFinished -= value;
        }

        #endregion

        #region ICameraAcquisitionControl

        /// <summary>
        /// The events interface is this same object, so subscribing through Events adds to the
        /// private ExposureFinished field.
        /// </summary>
        ICapAcquisitionControlEvents ICapAcquisitionControl.Events => this;

        ServerTaskState ICapAcquisitionControl.State
        {
            get
            {
                // These members use COMUtils.Try without a message override, so the default
                // message is kept.
                return COMUtils.Try(
                    () => State,
                    typeof(CameraDetectorException)
                );
            }
        }

        void ICapAcquisitionControl.Start()
        {
            COMUtils.Try(
                Start,
                typeof(CameraDetectorException)
            );
        }

        void ICapAcquisitionControl.Stop()
        {
            COMUtils.Try(
                Stop,
                typeof(CameraDetectorException)
            );
        }

        void ICapAcquisitionControl.Abort()
        {
            COMUtils.Try(
                Abort,
                typeof(CameraDetectorException)
            );
        }

        void ICapAcquisitionControl.Wait()
        {
            COMUtils.Try(
                Wait,
                typeof(CameraDetectorException)
            );
        }

        Task<Result<string[]>> ICapAcquisitionControl.WaitForOffloadingFinishedAsync(string jobName)
        {
            // Not wrapped in COMUtils.Try: failures come back through the returned task or Result
            // untranslated, and only synchronous exceptions thrown before the task is created
            // would reach Try, so this call cannot use the same guard.
            return WaitForOffloadingFinishedAsync(jobName);
        }

        #endregion
    }
}
