/*
 * Wraps a PhenomWorld image source as a live imaging source. Start calls the source's Run on a new
 * thread. The source's ImageUpdate callback repackages each frame's size, stride and buffer
 * pointer into a NewFrameAvailable event, and Stop closes the source and then joins that thread.
 * The last frame's width, height and pixel size are cached so that MoveWithinImage can turn a
 * clicked pixel into a stage move through the microscope manager. Focus stepping shifts the
 * manager's working distance by a fixed step, while the display settings only store values and
 * raise change events.
 */
using Rendario.Applications.Perseus.Base.Types;
using Maps.Plugins.Interfaces;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using EventArgs = System.EventArgs;

namespace Maps.Plugin.Phenom.Manager
{
    /// <summary>
    /// Imaging source implementation for the microscope
    /// </summary>
    public class PhenomLiveImagingSource : ILiveImagingSource, IDisposable
    {
        #region Fields

        private PhenomMicroscopeManager microscopeManager;
        private PhenomWorld.Net.ImageSource imageSource;
        private System.Threading.Thread imagingThread;
        /// <summary>
        /// These three frame fields are written only by ImageSource_ImageUpdate, and only while
        /// NewFrameAvailable has a subscriber; MoveWithinImage reads them.
        /// </summary>
        private int imageWidth;
        private int imageHeight;
        private PhenomWorld.Net.SizeD imagePixelSize;
        private bool isRunning;
        private double minPixelFloat;
        /// <summary>
        /// Together with minPixelFloat (starting at 0), this sets a default display range of 0 to
        /// 1.
        /// </summary>
        private double maxPixelFloat = 1.0;
        private double gamma = 1.0;

        #endregion

        public bool IsRunning
        {
            get => isRunning;
            private set
            {
                // The event is raised only on an actual change, so setting the same state twice
                // (for example, Stop after Stop) notifies listeners once.
                if (value != isRunning)
                {
                    isRunning = value;
                    IsRunningChanged?.Invoke(this, new EventArgs<bool>(isRunning));
                }
            }
        }

        public Rendario.Applications.Perseus.Base.Types.Limits<Length> FocusLimits { get; }
        public IList<Length> FocusStepChoices { get; }
        public Length FocusStep { get; set; }
        public Length Focus { get; }

        public double MinPixelFloat
        {
            get => minPixelFloat;
            set
            {
                if (minPixelFloat != value)
                {
                    minPixelFloat = value;
                    MinPixelFloatChanged?.Invoke(this, new EventArgs<double>(minPixelFloat));
                }
            }
        }

        public double MaxPixelFloat
        {
            get => maxPixelFloat;
            set
            {
                if (maxPixelFloat != value)
                {
                    maxPixelFloat = value;
                    MaxPixelFloatChanged?.Invoke(this, new EventArgs<double>(maxPixelFloat));
                }
            }
        }

        public double Gamma
        {
            get => gamma;
            set
            {
                if (gamma != value)
                {
                    gamma = value;
                    GammaChanged?.Invoke(this, new EventArgs<double>(gamma));
                }
            }
        }

        public double DefaultGamma { get; } = 1.0;

        public event EventHandler<EventArgs<bool>> IsRunningChanged;
        public event EventHandler<NewFrameAvailableEventArgs> NewFrameAvailable;
        public event EventHandler<EventArgs<Length>> FocusChanged;
        public event EventHandler<EventArgs<double>> MinPixelFloatChanged;
        public event EventHandler<EventArgs<double>> MaxPixelFloatChanged;
        public event EventHandler<EventArgs<double>> GammaChanged;
        public event EventHandler<EventArgs<double>> DefaultGammaChanged;

        /// <summary>
        /// This fixed step of 1E-4 m (0.1 mm) is what StepFocusUp and StepFocusDown apply to the
        /// working distance.
        /// </summary>
        private double focusStepMeters = 1E-4;

        public PhenomLiveImagingSource(PhenomMicroscopeManager microscopeManager)
        {
            this.microscopeManager = microscopeManager;
            Initialize();
        }

        public void SetImageSource(PhenomWorld.Net.ImageSource imageSource)
        {
            this.imageSource = imageSource;
            // The constructor's call to Initialize does nothing until a source exists, so the
            // ImageUpdate subscription is made here.
            Initialize();
        }

        /// <summary>
        /// Registers for events as needed
        /// </summary>
        private void Initialize()
        {
            if (imageSource != null)
            {
                imageSource.ImageUpdate += ImageSource_ImageUpdate;
            }
        }

        private void ImageSource_ImageUpdate(PhenomWorld.Net.PhenomImage image)
        {
            // The handler is copied to a local so that an unsubscribe between the null check and
            // the call cannot leave a null delegate to invoke.
            var frameAvailable = NewFrameAvailable;
            if (frameAvailable != null)
            {
                imageWidth = image.Image.Width;
                imageHeight = image.Image.Height;
                imagePixelSize = image.Metadata.PixelSize;

                var args = new NewFrameAvailableEventArgs()
                {
                    Stride = image.Image.StrideY,
                    PixelSize = new System.Drawing.Size(image.Image.Size.Width, image.Image.Height),
                    PixelDepth = image.Image.StrideX * 8, // bytes per pixel times 8 bits
                    PixelRangeMax = 255,
                    Buffer = image.Image.Ptr
                };

                frameAvailable(this, args);
            }
        }

        private void RunImaging()
        {
            if (imageSource != null)
            {
                imageSource.Run();
            }
            
        }

        public void AutoFocus()
        {
            microscopeManager.RunAutoFocus();
        }

        public void Dispose()
        {
            if (imageSource != null)
            {
                // Stopping first ensures the imaging thread has been joined before the source it
                // is running is disposed.
                Stop();
                imageSource.Dispose();
                imageSource = null;
            }
        }

        public void MoveWithinImage(Point pixel)
        {
            // Need to consider current scaling and stage position to determine the new absolute coordinates.
            try
            {
                var stagePosition = microscopeManager.CurrentStagePosition;
                // We want the center of the image (whether Live scanning or not) to be the new position
                double deltaX = (-imageWidth / 2 + pixel.X) * imagePixelSize.Width;
                // Rows are flipped by using imageHeight - pixel.Y. With height 768 and pixel.Y
                // 300, this gives -384 + 468 = 84 rows, so a click above centre gives a positive
                // delta.
                double deltaY = (-imageHeight / 2 + (imageHeight - pixel.Y)) * imagePixelSize.Height;
                var x = stagePosition.X.Value + Length.FromMeters(deltaX);
                var y = stagePosition.Y.Value + Length.FromMeters(deltaY);
                // Only X and Y are set; null is passed for the third coordinate.
                stagePosition = new Position(x, y, null);
                microscopeManager.MoveToAsync(this, stagePosition);
            }
            catch (Exception)
            {
                // Ignore exceptions caused by the microscope still running initialization and for other reasons.
            }
        }

        public void Start()
        {
            if (imageSource != null)
            {
                // A fresh thread is created on each Start. IsRunning is set only after the thread
                // has started.
                imagingThread = new Thread(RunImaging);
                // Start thread
                imagingThread.Start();
                IsRunning = true;
            }

        }

        public void Stop()
        {
            if (imageSource != null)
            {
                // The source is closed before joining, and Join then waits for RunImaging to
                // return.
                imageSource.Close();
                imagingThread?.Join();
                IsRunning = false;
            }
        }

        public void StepFocusDown()
        {
            // If the manager is null or reports no working distance, the focus is left untouched.
            double? focus = microscopeManager?.WorkingDistance;
            if (focus.HasValue)
            {
                // Going down adds the step, so a working distance of 5.0E-3 m becomes 5.1E-3 m.
                double newFocus = focus.GetValueOrDefault() + (focusStepMeters);
                microscopeManager.SetWorkingDistance(newFocus);
            }
        }

        public void StepFocusUp()
        {
            double? focus = microscopeManager?.WorkingDistance;
            if (focus.HasValue)
            {
                // Going up subtracts the same step, so 5.0E-3 m becomes 4.9E-3 m.
                double newFocus = focus.GetValueOrDefault() - (focusStepMeters);
                microscopeManager.SetWorkingDistance(newFocus);
            }
        }
    }
}
