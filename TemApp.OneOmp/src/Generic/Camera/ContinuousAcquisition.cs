namespace TemApp.OneOmp.Generic.Camera
{
    using Rendario.Applications.Common.Logging;
    using Rendario.Applications.Common.Omp.Interface;
    using Rendario.Applications.Common.Omp.Interface.Interface;
    using Rendario.Common.gen.Metadata;
    using Rendario.Imaging;
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using TemApp.Core.Utilities.Extensions;
    using TemApp.Core.Utilities.Interfaces;
    using TemApp.OneOmp.HelperClasses;
    using TemApp.OneOmp.Interfaces;
    using TemApp.OneOmp.Interfaces.CameraCapabilities;
    using TemApp.OneOmp.IOM4;
    using TemApp.OneOmp.Extensions;
    using TemApp.Core.Utilities.Dispose;

    /// <summary>
    /// Handles the Continuous Acquisition for a <see cref="IIomCameraDetector"/>
    /// </summary>
    public class ContinuousAcquisition<TCameraAcqParams, TCameraContext> :
        DisposableObjectBase,
        IContinuousAcquisition
        where TCameraAcqParams : class, ICameraAcqParams
        where TCameraContext : class, ICameraContext
    {
        /// <summary>
        /// The error message to use when the continuous acquisition can not be started
        /// </summary>
        private const string CanNotStartMessage = "Cannot start continuous acquisition when state is {0}.";

        /// <summary>
        /// Gets the logger for this instance <see cref="ILogMessage"/>
        /// </summary>
        protected ILogMessage Log { get; }

        /// <summary>
        /// Gets the <see cref="IInternalCameraDetector{TCameraAcqParams, TCameraContext}"/> instance this class will be using
        /// </summary>
        private IInternalCameraDetector<TCameraAcqParams, TCameraContext> InternalCameraDetector { get; }

        /// <summary>
        /// Gets or sets the <see cref="CancellationTokenSource"/>
        /// </summary>
        private CancellationTokenSource CancellationTokenSource { get; set; }

        /// <summary>
        /// Gets or sets the current <see cref="IImagePipeline"/> object
        /// </summary>
        private IDisposable<IImagePipeline> ImagingPipeline { get; set; }

        /// <summary>
        /// Gets or sets the current <see cref="ICapCameraAcquisitionMode"/> for the continuous acquisition
        /// </summary>
        private IDisposable<ICapCameraAcquisitionMode> ContinuousAcquisitionMode { get; set; }

        /// <summary>
        /// Gets or sets the current <see cref="ICameraTask"/> for the continuous acquisition
        /// </summary>
        private IDisposable<ICameraTask> ContinuousAcquisitionTask { get; set; }

        /// <summary>
        /// Gets or sets the current <see cref="ICameraContext"/> for the continuous acquisition
        /// </summary>
        private IDisposable<ICameraContext> ContinuousCameraContext { get; set; }

        /// <summary>
        /// Gets or sets the current <see cref="ILiveImageUpdater"/>
        /// </summary>
        private ILiveImageUpdater LiveImageUpdater { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ContinuousAcquisition{TCameraAcqParams, TCameraContext}"/> class.
        /// </summary>
        /// <param name="disposeStack">
        /// <see cref="IDisposeStack"/> to register this instance to
        /// </param>
        /// <param name="internalCameraDetector">
        /// A <see cref="IInternalCameraDetector{TCameraAcqParams, TCameraContext}"></see> detector this class will be using
        /// </param>
        public ContinuousAcquisition(
            IDisposeStack disposeStack,
            IInternalCameraDetector<TCameraAcqParams, TCameraContext> internalCameraDetector)
            : base(disposeStack)
        {
            // The detector is mandatory; a null argument fails here rather than on the first start
            // or stop.
            InternalCameraDetector = GenericsUtils.ThrowWhenNull(internalCameraDetector, nameof(internalCameraDetector));
            Log = new LogMessage(Constants.LogOriginator, GetType());
        }

        /// <summary>
        /// Disposes all the resources used by this class
        /// </summary>
        /// <param name="disposing">
        /// A boolean value indicating whether or not disposing of managed resources is allowed (<value>true</value>)
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Dispose may be reached more than once through the dispose stack; a second pass must
            // not stop or release the camera objects again.
            if (IsDisposed)
            {
                return;
            }

            try
            {
                if (disposing)
                {
                    // Stopping comes before releasing, so the frame loop is cancelled and the camera
                    // task is stopped while the task object is still alive.
                    StopContinuousAcquisition();
                }
            }
            finally
            {
                if (disposing)
                {
                    DisposeResources();
                }

                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Internal method to prepare and start a continuous acquisition
        /// </summary>
        /// <param name="acqParams">
        /// The acquisition parameters
        /// </param>
        /// <param name="integrationCount">
        /// The integration count
        /// </param>
        /// <returns>
        /// A initial live image
        /// </returns>
        protected virtual RawImage StartContinuousAcquisition(TCameraAcqParams acqParams, long integrationCount)
        {
            // The task, mode and context are created on first use and reused by later starts until
            // DisposeResources clears them.
            var continuousAcquisitionCameraTask = GetContinuousAcquisitionCameraTask();
            // A running task must not be restarted. After an unrecoverable error the same task may
            // be started again, so a retry is possible.
            ThrowWhenAlreadyActive(continuousAcquisitionCameraTask.Object.State);
            Log.Developer2.Information(nameof(StartContinuousAcquisition), "Starting continuous acquisition task");
            try
            {
                // The state event goes out before any check. If a check throws, the catch block
                // releases the camera objects and sets the state back to Idle.
                InternalCameraDetector.RaiseAcquisitionStateChanged(CameraAcquisitionState.StartingAcquisition);
                InternalCameraDetector.CheckAcqParametersPrerequisites(acqParams);

                // This needs to be done for all non ice cameras as well. They may have a dose protector too.
                InternalCameraDetector.EnableCameraDetector();

                // prepare generic camera settings / unblanking etc.
                InternalCameraDetector.PrepareGenericAcquisitionSettings(acqParams);

                // Get the cameraContext which is given back. It needs to be revised after the camera
                // has been prepared.
                var continuousAcquisitionCameraContext =
                    GetContinuousAcquisitionCameraContext();
                // The cast holds because the detector created the context for this camera's
                // acquisition mode; a context of another type would throw InvalidCastException
                // here and go through the catch block.
                var context = (TCameraContext)continuousAcquisitionCameraContext.Object;
                PrepareContinuousAcquisitionCameraContext(acqParams, context);

                // The state is checked again because it may have changed while the camera and
                // context were being prepared. Unlike the first check, an unrecoverable error is
                // refused here.
                ThrowWhenNotIdle(continuousAcquisitionCameraTask.Object.State);
                ImagingPipeline.TryDispose();
                ImagingPipeline = InternalCameraDetector.GetImagePipeline(context);

                // The first frame is requested before the task starts, so that frame cannot be
                // produced before anyone is waiting for it.
                var firstReadOutTask = ImagingPipeline.Object.GetFutureImageResultAsync();

                StartCameraTask(continuousAcquisitionCameraTask.Object, context);

                // This wait cannot be cancelled, so a start blocks until the first frame arrives
                // or the wait throws.
                var rawImageResult = InternalCameraDetector.WaitForImageResult(firstReadOutTask, CancellationToken.None);
                var rawImage = rawImageResult.Item1;
                LiveImageUpdater = GetLiveImageUpdater(rawImage);

                // The token source is created only after the first frame has arrived.
                // StopContinuousAcquisition treats a null source as "not running", so a start that
                // failed earlier is never stopped.
                CancellationTokenSource = new CancellationTokenSource();

                // The frame loop is not awaited. Its exceptions stay inside the returned task and
                // do not reach the caller.
                UpdateFramesAsync(CancellationTokenSource.Token);
                return LiveImageUpdater.LiveImage;
            }
            catch (Exception exception)
            {
                // The mode, task and context are released so the next start builds new ones. Only
                // the dose-protector check or the converted exception reaches the caller.
                DisposeResources();
                InternalCameraDetector.RaiseAcquisitionStateChanged(CameraAcquisitionState.Idle);
                InternalCameraDetector.ThrowWhenDoseProtectorActive(exception);
                throw exception.OverrideCOMException<AcquisitionException>();
            }
        }

        /// <summary>
        /// Internal method to abort the continuous acquisition
        /// </summary>
        protected virtual void StopContinuousAcquisition()
        {
            // Abort if the live image task and token source
            // are null. Any other task should be stopped if
            // ContinuousAcquisitionTask is not null.
            if (ContinuousAcquisitionTask is null || CancellationTokenSource is null)
            {
                return;
            }

            // The loop's token is cancelled before the camera task is stopped, so the loop leaves
            // its wait rather than asking for frames from a stopped task.
            CancellationTokenSource.Cancel();
            // Setting this to null makes a second stop return at the first check, so stopping
            // twice is harmless.
            CancellationTokenSource = null;

            var state = ContinuousAcquisitionTask.Object.State;
            Log.Developer2.Information(nameof(StopContinuousAcquisition), "CameraTask.State {0}", state);
            // If the task is already idle or cancelled, nothing is stopped and no Idle event is
            // raised. The dose protector is still checked, because it may be the reason the task
            // ended.
            if (state is
                ServerTaskState.Idle or
                ServerTaskState.Cancelled)
            {
                InternalCameraDetector.ThrowWhenDoseProtectorActive();
                return;
            }

            Log.Developer2.Information(nameof(StopContinuousAcquisition), "Stopping continuous acquisition task");
            try
            {
                // Stop only makes the request; Wait blocks until the camera task has actually
                // ended.
                StopCameraTask(ContinuousAcquisitionTask.Object);
                Log.Developer2.Information(nameof(StopContinuousAcquisition), "Stopped continuous acquisition task");
            }
            catch (Exception exception)
            {
                InternalCameraDetector.ThrowWhenDoseProtectorActive(exception);
                throw exception.OverrideCOMException<AcquisitionException>();
            }
            finally
            {
                // Set the acquisition state to Idle, so that new acquisitions can be started.
                InternalCameraDetector.RaiseAcquisitionStateChanged(CameraAcquisitionState.Idle);
            }
        }


        /// <summary>
        /// This is an override point. Derived cameras may return their own updater, built from the
        /// first frame of the stream.
        /// </summary>
        protected virtual ILiveImageUpdater GetLiveImageUpdater(RawImage rawImage)
        {
            return new LiveImageUpdater(rawImage);
        }

        /// <summary>
        /// Prepare the continuous acquisition camera context
        /// </summary>
        /// <param name="acqParams">
        /// The current acquisition parameters
        /// </param>
        /// <param name="cameraContext">
        /// The camera context to use
        /// </param>
        protected virtual void PrepareContinuousAcquisitionCameraContext(TCameraAcqParams acqParams, TCameraContext cameraContext)
        {
            InternalCameraDetector.Revisor.SetParametersAndReviseContextForContinuousAcquisition(acqParams, cameraContext);
        }

        /// <summary>
        /// Method start the camera task
        /// </summary>
        /// <param name="cameraTask">
        /// The current <see cref="ICameraTask"></see>
        /// </param>
        /// <param name="context">
        /// A <see cref="ICameraContext"/>
        /// </param>
        protected virtual void StartCameraTask(ICameraTask cameraTask, TCameraContext context)
        {
            cameraTask.Context = context;
            cameraTask.Start();
        }

        /// <summary>
        /// Method stop the camera task
        /// </summary>
        /// <param name="cameraTask">
        /// The current <see cref="ICameraTask"></see>
        /// </param>
        protected virtual void StopCameraTask(ICameraTask cameraTask)
        {
            cameraTask.Stop();
            cameraTask.Wait();
        }

        /// <summary>
        /// Method initalize the continuous aquistion mode
        /// </summary>
        protected virtual void InitializeContinuousAcquisitionMode()
        {
            // The mode is created only once and is shared by the task and the context until
            // DisposeResources clears it.
            if (ContinuousAcquisitionMode is not null)
            {
                return;
            }

            ContinuousAcquisitionMode = InternalCameraDetector.CreateCameraAcquisitionMode(CapAcquisitionMode.ContinuousAcquisition);
        }

        /// <summary>
        /// Method create the continuous acquisition camera task
        /// </summary>
        /// <returns>The created <see cref="ICameraTask"></see></returns>
        protected virtual IDisposable<ICameraTask> GetContinuousAcquisitionCameraTask()
        {
            InitializeContinuousAcquisitionMode();
            // Once created, the task is returned every time, even after a stop. Only
            // DisposeResources forces a new one.
            return ContinuousAcquisitionTask ?? (ContinuousAcquisitionTask = InternalCameraDetector.CreateCameraTask(ContinuousAcquisitionMode.Object));
        }

        /// <summary>
        /// Method create the continuous acquisition camera context
        /// </summary>
        /// <returns>The created <see cref="ICameraContext"/></returns>
        protected virtual IDisposable<ICameraContext> GetContinuousAcquisitionCameraContext()
        {
            InitializeContinuousAcquisitionMode();
            // The same context is reused across starts, and each start revises it again in
            // PrepareContinuousAcquisitionCameraContext.
            return ContinuousCameraContext ?? (ContinuousCameraContext = InternalCameraDetector.CreateCameraContext(ContinuousAcquisitionMode.Object));
        }

        /// <summary>
        /// This method will throw an <see cref="InvalidOperationException"/> if the given
        /// <paramref name="state"></paramref> is not one of the listed values
        /// </summary>
        /// <param name="state">A <see cref="ServerTaskState"/></param>
        private static void ThrowWhenAlreadyActive(ServerTaskState state)
        {
            switch (state)
            {
                // Start when idle
                case ServerTaskState.Idle:
                // If reaching unrecoverable error, retry must be possible.
                case ServerTaskState.UnrecoverableErrorOccured:
                    return;
            }

            throw new InvalidOperationException(CanNotStartMessage.FormatInvariant(state));
        }

        /// <summary>
        /// This method will throw an <see cref="InvalidOperationException"/> if the given
        /// <paramref name="state"></paramref> does not equal <see cref="ServerTaskState.Idle" />
        /// </summary>
        /// <param name="state">A <see cref="ServerTaskState"/></param>
        private static void ThrowWhenNotIdle(ServerTaskState state)
        {
            if (state == ServerTaskState.Idle)
            {
                return;
            }

            throw new InvalidOperationException(CanNotStartMessage.FormatInvariant(state));
        }

        /// <summary>
        /// Method used to update runing frames
        /// </summary>
        /// <param name="cancellationToken">a <see cref="CancellationToken"></see> used to stop the scan</param>
        /// <returns>A task <see cref="Task"/></returns>
        private Task UpdateFramesAsync(CancellationToken cancellationToken)
        {
            return Task.Run(() =>
            {
                while (!cancellationToken.IsCancellationRequested)
                {
                    // Each pass requests one frame and waits for it. With no frames arriving, the
                    // loop blocks until the token is cancelled or the wait throws.
                    var firstReadOutTask = ImagingPipeline.Object.GetFutureImageResultAsync();
                    var rawImageResult = InternalCameraDetector.WaitForImageResult(firstReadOutTask, cancellationToken);
                    var rawImage = rawImageResult.Item1;
                    // The new frame goes into the updater created at start, so the image returned
                    // by start keeps changing while the stream runs.
                    LiveImageUpdater.UpdateLiveImage(rawImage);
                }
            }, cancellationToken);
        }

        /// <summary>
        /// Disposes the resources
        /// <see cref="ContinuousAcquisitionMode"/>,
        /// <see cref="ContinuousAcquisitionTask"/> and
        /// <see cref="ContinuousCameraContext"/>
        /// </summary>
        private void DisposeResources()
        {
            // The mode, task and context are released in that order, and each field is set to null
            // so the Get methods create new objects on the next start.
            ImagingPipeline.TryDispose();
            ImagingPipeline = null;
            ContinuousAcquisitionMode.TryDispose();
            ContinuousAcquisitionMode = null;
            ContinuousAcquisitionTask.TryDispose();
            ContinuousAcquisitionTask = null;
            ContinuousCameraContext.TryDispose();
            ContinuousCameraContext = null;
        }

        /// <inheritdoc />
        RawImage IContinuousAcquisition.StartContinuousAcquisition(ICameraAcqParams acqParams, long integrationCount) =>
            StartContinuousAcquisition((TCameraAcqParams)acqParams, integrationCount);

        /// <inheritdoc />
        void IContinuousAcquisition.StopContinuousAcquisition() =>
            StopContinuousAcquisition();
    }
}
