/*
 * Extends a scan resolution with its aspect ratio as a floating-point quotient.
 */
namespace Rendario.Applications.Perseus.Base.Types
{
    public static class ScanResolutionExtensions
    {
        /// <summary>
        /// Width divided by height.
        /// </summary>
        public static double GetAspectRatio(this ScanResolution resolution)
        {
            // For example, 1536 by 1024 gives 1.5.
            return (double)resolution.Width / resolution.Height;
        }
    }
}
