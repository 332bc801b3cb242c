/*
 * Mutable holder for one tile's acquired counts and counts per frame. Each setter writes only when
 * the new value differs from the stored one.
 */
using Maps.Plugin.ChemiSem.Manager.Interfaces;

namespace Maps.Plugin.ChemiSem.Manager.Eds_statistics
{
    public class TileCounts : ITileCounts
    {
        private long acquiredCounts;
        private long countsPerFrame;

        public long AcquiredCounts
        {
            get => acquiredCounts;
            set
            {
                // The comparison has no other effect, and no change notification is raised.
                if (acquiredCounts != value)
                {
                    acquiredCounts = value;
                }
            }
        }

        public long CountsPerFrame
        {
            get => countsPerFrame;
            set
            {
                if (countsPerFrame != value)
                {
                    countsPerFrame = value;
                }
            }
        }
    }
}
