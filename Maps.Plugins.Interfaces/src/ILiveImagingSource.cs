using System;
using System.Collections.Generic;
using System.Drawing;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Interfaces
{
    /// <summary>
    /// Configures the contrast of the pixel map.
    /// </summary>
    public interface ILiveImagingSource : IDisposable
    {
        /// <summary>
        /// Starts the updating.
        /// </summary>
        void Start(
            );

        /// <summary>
        /// Stops the updating.
        /// </summary>
        void Stop(
            );

        /// <summary>
        /// Gets a value indicating whether this instance is running.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is running; otherwise, <c>false</c>.
        /// </value>
        bool IsRunning
        {
            // Changes to this value are announced through IsRunningChanged.
            get;
        }

        /// <summary>
        /// Occurs when [is running changed].
        /// </summary>
        event EventHandler<EventArgs<bool>> IsRunningChanged;

        /// <summary>
        /// Occurs when [new frame available].
        /// </summary>
        event EventHandler<NewFrameAvailableEventArgs> NewFrameAvailable;

        #region Focus
        /// <summary>
        /// Gets the focus limits.
        /// </summary>
        Limits<Length> FocusLimits
        {
            // Range that Focus is expected to stay within.
            get;
        }

        /// <summary>
        /// Steps the focus up.
        /// </summary>
        void StepFocusUp(
            );

        /// <summary>
        /// Steps the focus down.
        /// </summary>
        void StepFocusDown(
            );

        /// <summary>
        /// Gets the focus step choices.
        /// </summary>
        /// <value>
        /// The focus step choices.
        /// </value>
        IList<Length> FocusStepChoices
        {
            // Values offered for FocusStep.
            get;
        }

        /// <summary>
        /// Gets or sets the focus step.
        /// </summary>
        /// <value>
        /// The focus step.
        /// </value>
        Length FocusStep
        {
            // StepFocusUp and StepFocusDown move the focus by this amount.
            get;
            set;
        }

        /// <summary>
        /// Gets the focus.
        /// </summary>
        /// <value>
        /// The focus.
        /// </value>
        Length Focus
        {
            // Changes to this value are announced through FocusChanged.
            get;
        }

        /// <summary>
        /// Occurs when [focus changed].
        /// </summary>
        event EventHandler<EventArgs<Length>> FocusChanged;

        /// <summary>
        /// Performs autofocus.
        /// </summary>
        void AutoFocus();
        #endregion Focus

        #region Contrast
        /// <summary>
        /// Gets or sets the minimum pixel float.
        /// </summary>
        /// <value>
        /// The minimum pixel float.
        /// </value>
        double MinPixelFloat
        {
            // Lower end of the display range; paired with MaxPixelFloat.
            get;
            set;
        }

        /// <summary>
        /// Occurs when [minimum pixel float changed].
        /// </summary>
        event EventHandler<EventArgs<double>> MinPixelFloatChanged;

        /// <summary>
        /// Gets or sets the maximum pixel float.
        /// </summary>
        /// <value>
        /// The maximum pixel float.
        /// </value>
        double MaxPixelFloat
        {
            // Upper end of the display range; paired with MinPixelFloat.
            get;
            set;
        }

        /// <summary>
        /// Occurs when [maximum pixel float changed].
        /// </summary>
        event EventHandler<EventArgs<double>> MaxPixelFloatChanged;

        /// <summary>
        /// Gets or sets the gamma.
        /// </summary>
        /// <value>
        /// The gamma.
        /// </value>
        double Gamma
        {
            // Set Gamma to DefaultGamma to restore the default curve.
            get;
            set;
        }

        /// <summary>
        /// Occurs when [gamma changed].
        /// </summary>
        event EventHandler<EventArgs<double>> GammaChanged;

        /// <summary>
        /// Gets the default gamma.
        /// </summary>
        /// <value>
        /// The default gamma.
        /// </value>
        double DefaultGamma
        {
            // Read-only, yet it can still change; DefaultGammaChanged announces this.
            get;
        }

        /// <summary>
        /// Occurs when [default gamma changed].
        /// </summary>
        event EventHandler<EventArgs<double>> DefaultGammaChanged;
        #endregion Contrast

        /// <summary>
        /// Moves to the specified point within the last image
        /// </summary>
        /// <param name="pixel"></param>
        void MoveWithinImage(Point pixel);
    }
}
