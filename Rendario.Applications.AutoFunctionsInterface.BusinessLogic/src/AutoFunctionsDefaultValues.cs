using Rendario.Applications.Common.Tasks;

namespace Rendario.Applications.AutoFunctionsInterface.BusinessLogic
{
    /// <summary>
    /// Constructor that initializes the values available to the internal and external autofunctions.
    /// </summary>
    internal class AutoFunctionsDefaultValues
    {
        /// <summary>
        /// Initializes default values for the TEM auto alignments
        /// </summary>
        internal class TemAutoFocus
        {
            /// <summary>
            /// Maximum focus change allowed 
            /// </summary>
            public const double MaximumFocusChange = 0.25 * 1E-6;

            /// <summary>
            /// Maximum astigmatism voltage to change allowed during auto focus
            /// </summary>
            public const double MaximumAstigmatismChange = 1E-7;

            /// <summary>
            /// Maximum iterations for focusing loop of each TEM auto align function
            /// </summary>
            public const int MaximumIterations = 4;  // in case of manual adjustments during alignment (or defocus is good enough), settle for less. The maximum is stipulated here.

            /// <summary>
            /// Defocus that TEM auto focus function is seeking to achieve.
            /// </summary>
            public const double DesiredDefocus = 0.0;

            /// <summary>
            /// The defocus value at which we want to end iterations.
            /// </summary>
            public const double IterateToDefocus = 0.0;
        }

        /// <summary>
        /// Initializes default values for the TEM auto eucentric function
        /// </summary>
        internal class TemAutoEucentric
        {
            /// <summary>
            /// Maximum iterations for focusing loop of each TEM auto align function
            /// </summary>
            public const int MaximumIterations = 5;

            /// <summary>
            /// Minimum image cross-correlation quality to use image shifts decisions.
            /// </summary>
            public const double MinimumCrossCorrelationQuality = 0.01;

            /// <summary>
            /// Maximum absolute X shift allowed during specimen shifting
            /// </summary>
            public const double MaximumAbsoluteXShift = 0.5 * 1E-6;

            /// <summary>
            /// Maximum absolute shift derivation allowed during specimen shifting
            /// </summary>
            public const double MaximumAbsoluteShiftDirectionDeviation = 0.5 * 1E-6;

            /// <summary>
            /// Maximum Z movement that specimen is allowed to perform per tilt.
            /// Beyond this value, the auto-eucentric function should fail.
            /// </summary>
            public const double MaximumZMoveDeviationFromExpectation = 0.5 * 1E-6;

            /// <summary>
            /// Min Z movement that signifies that the algorithm is no 
            /// longer updating the Z value and should converge.
            /// The algorithm will stop there even if the eucentric
            /// height error is greater than the required precision. This is meant to avoid endless
            /// loops.
            /// </summary>
            public const double MinimumZConvergence = 0.25 * 1E-6;

            /// <summary>
            /// Maximum tilt used to find eucentric height if maximum iterations haven't been reached.
            /// </summary>
            public const double FinalStageTiltAngle = 15.0 * System.Math.PI / 180.0;
        }

        /// <summary>
        /// Initializes default values for the STEM auto eucentric function
        /// </summary>
        internal class StemAutoEucentric
        {
            /// <summary>
            /// Accuracy level to use to operate to speed up the operation in some cases, while still giving very good accuracy. 
            /// </summary>
            public const AccuracyLevel RobustLevel = AccuracyLevel.Tracking;

            /// <summary>
            /// Maximum iterations for focusing loop of each STEM auto align function
            /// </summary>
            public const int MaximumIterations = 5;

            /// <summary>
            /// Minimum image cross-correlation quality to use image shifts decisions.
            /// </summary>
            public const double MinimumCrossCorrelationQuality = 0.01;

            /// <summary>
            /// Maximum absolute X shift allowed during specimen shifting
            /// </summary>
            public const double MaximumAbsoluteXShift = 0.5 * 1E-6;

            /// <summary>
            /// Maximum absolute shift derivation allowed during specimen shifting
            /// </summary>
            public const double MaximumAbsoluteShiftDirectionDeviation = 0.5 * 1E-6;

            /// <summary>
            /// Maximum Z movement that specimen is allowed to perform per tilt.
            /// Beyond this value, the auto-eucentric function should fail.
            /// </summary>
            public const double MaximumZMoveDeviationFromExpectation = 0.5 * 1E-6;

            /// <summary>
            /// Min Z movement that signifies that the algorithm is no 
            /// longer updating the Z value and should converge.
            /// The algorithm will stop there even if the eucentric
            /// height error is greater than the required precision. This is meant to avoid endless
            /// loops.
            /// </summary>
            public const double MinimumZConvergence = 0.25 * 1E-6;

            /// <summary>
            /// Maximum tilt used to find eucentric height if maximum iterations haven't been reached.
            /// </summary>
            public const double FinalStageTiltAngle = 15.0 * System.Math.PI / 180.0;
        }

        /// <summary>
        /// Initializes default values for the STEM auto focus function
        /// </summary>
        internal class StemAutoFocus
        {
            /// <summary>
            /// Accuracy level to use to operate to speed up the operation in some cases but reducing the focus accuracy. 
            /// Tracking: Sloppy focus accuracy, but up to 5 x faster than for high accuracy. 
            /// Fast focus accuracy, but up to 4x slower than for tracking. 
            /// </summary>
            public const AccuracyLevel FocusLevel = AccuracyLevel.Fast;
           
            /// <summary>
            /// A flag that indicates whether astigmatism correction should be performed (during the auto function)
            /// </summary>
            public const bool AutoStigmate = false;
        }
    }
}
