using System.Drawing;

namespace ImageProcessing.GrainProcessing
{
    public static class GrainPathInputDataExtensions
    {
        /// <summary>
        /// Returns the grain's offset relative to it's host particle.
        /// </summary>
        public static Point GetGrainOffsetWithinParticle(this IGrainPathInputData grainPaths)
        {
            // For example, a grain at global (120,80) inside a particle at (100,50) gives (20,30).
            int left = grainPaths.GrainGlobalBounds.Left - grainPaths.HostParticleGlobalBounds.Left;
            int top = grainPaths.GrainGlobalBounds.Top - grainPaths.HostParticleGlobalBounds.Top;

            return new Point(left, top);
        }
    }
}
