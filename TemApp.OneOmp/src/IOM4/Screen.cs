using Rendario.Applications.Common.Omp.Interface;
using IomFluscreenRCW;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.HelperClasses;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4.Extensions;

namespace TemApp.OneOmp.IOM4
{
    /// <summary>
    /// IOM4 specific (and IOM3 compatible) implementation of the IScreen interface.
    /// </summary>
    public class Screen : ScreenBase<IFluScreen2>
    {
        /// <summary>
        /// Exposed as an internal field so the polling used by ScreenPosition can be replaced, for
        /// example by a wait that returns at once.
        /// </summary>
        internal IConditionalWait ConditionalWait = new ConditionalWait();

        /// <summary>
        /// Screen ctor
        /// </summary>
        /// <param name="disposeStack">The Dispose Stack to add the ISelectedArea instance to so it may be released when owning object is disposed.</param>
        /// <param name="platformAccess">The platform access.</param>
        /// <param name="instrument">The instrument.</param>
        /// <param name="iomScreen">The IOM Screen</param>
        public Screen(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, IFluScreen2 iomScreen)
            : base(disposeStack, platformAccess, instrument, iomScreen)
        {
        }

        /// <summary>
        /// Method to Measure the Screen Current.
        /// </summary>
        /// <returns>The measured screen current.</returns>
        protected override double MeasureScreenCurrent()
        {
            // Each call asks the IOM for a fresh measurement, unlike ScreenCurrent, which only
            // reads the last stored one.
            var screenCurrent = base.IOMScreen.MeasureScreenCurrent();

            // Return raw current when there's no calibrated current available.
            if (!screenCurrent.IsCalibrated)
            {
                // The raw value is returned as it stands, so callers get different units depending
                // on whether a calibration exists.
                return screenCurrent.RawScreenCurrent;
            }

            // The calibrated value is always in pA.
            return screenCurrent.CalibratedScreenCurrent;
        }

        /// <summary>
        /// Gets the screen position.
        /// </summary>
        /// <value>
        /// The screen position.
        /// </value>
        protected override ScreenPosition ScreenPosition
        {
            get
            {
                // Nullable so the polling lambda can record "no valid position yet" and the loop
                // can keep retrying.
                ScreenPosition? screenPosition = null;

                // Try for maximum of 15 seconds (arbitrarily chosen) to ensure we retrieve
                // a valid value from the IOM.
                if (ConditionalWait.WaitIf(() => (screenPosition = IOMScreen.GetInsertionState().ToOmpScreenPosition()) == null, Constants.ScreenPollingMaximumWaitTime, Constants.ScreenPollingInterval))
                {
                    // Defensive check, because the captured variable is only as fresh as the last
                    // poll.
                    if (screenPosition == null)
                    {
                        throw new ScreenException("Screen insertion cannot be null.");
                    }

                    return (ScreenPosition)screenPosition;
                }

                // The insertion state is read once more here, so the message shows the state at
                // the moment of failure rather than the last polled one.
                throw new ScreenException($"Screen insertion state remains {IOMScreen.GetInsertionState()} after waiting for {Constants.ScreenPollingMaximumWaitTime.TotalSeconds} seconds.");
            }
        }

        /// <summary>
        /// Gets the small screen position.
        /// </summary>
        /// <value>
        /// The position of the small screen.
        /// </value>
        protected override SmallScreenPosition SmallScreenPosition
        {
            get { return this.IOMScreen.GetSmallScreenInsertionState().ToOmpSmallScreenPosition(); }
        }

        /// <summary>
        /// Gets the screen current.
        /// </summary>
        /// <value>
        /// The screen current.
        /// </value>
        protected override double ScreenCurrent
        {
            // Reading this never triggers a measurement, so the value can be stale until
            // MeasureScreenCurrent is called.
            get
            {
                // The most up to date physical value is not known always. So return
                // last measured value for IOM4.

                IScreenCurrent screenCurrent = this.IOMScreen.LastMeasuredScreenCurrent;

                // Return raw current when there's no calibrated current available.
                if (!screenCurrent.IsCalibrated)
                {
                    return screenCurrent.RawScreenCurrent;
                }

                // The calibrated value is always in pA.
                return screenCurrent.CalibratedScreenCurrent;
            }
        }

        /// <summary>
        /// Sets the screen position.
        /// </summary>
        /// <param name="pos">The position.</param>
        protected override void SetScreenPosition(ScreenPosition pos)
        {
            // Reading ScreenPosition may block for the full polling timeout or throw, so setting
            // the position can fail even when no move would be needed.
            if (pos != this.ScreenPosition)
            {
                // Any value other than Down, including undefined enum values, inserts the screen.
                switch (pos)
                {
                    case ScreenPosition.Down: 
                        IOMScreen.Retract();
                        break;
                    case ScreenPosition.Up:
                    default:
                        IOMScreen.Insert();
                        break;
                }
            }
        }
    }
}
