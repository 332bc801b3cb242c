/*
 * Makes detector enable, disable, insert and retract calls idempotent: each method checks the
 * current state first and acts only if it differs. Each returns the same detector, so calls can be
 * chained, for example detector.InsertWhenNeeded().EnableWhenNeeded().
 */
using IomAcquisitionCoreRCW;

namespace TemApp.OneOmp.IOM4.Extensions
{
    public static class DetectorExtensions
    {
        public static T EnableWhenNeeded<T>(this T detector) where T : IDetector2
        {
            if (!detector.IsEnabled())
            {
                detector.Enable();
            }

            return detector;
        }

        public static T DisableWhenNeeded<T>(this T detector) where T : IDetector2
        {
            if (detector.IsEnabled())
            {
                detector.Disable();
            }

            return detector;
        }

        /// <summary>
        /// Any insertion state other than DISPLAY_IN, including intermediate ones, triggers Insert.
        /// </summary>
        public static T InsertWhenNeeded<T>(this T detector) where T : IDetector2
        {
            if (detector.GetInsertionState() != DetectorInsertionState.DISPLAY_IN)
            {
                detector.Insert();
            }

            return detector;
        }

        /// <summary>
        /// Any insertion state other than DISPLAY_OUT triggers Retract, so a detector reported as
        /// in motion is retracted again.
        /// </summary>
        public static T RetractWhenNeeded<T>(this T detector) where T : IDetector2
        {
            if (detector.GetInsertionState() != DetectorInsertionState.DISPLAY_OUT)
            {
                detector.Retract();
            }

            return detector;
        }
    }
}
