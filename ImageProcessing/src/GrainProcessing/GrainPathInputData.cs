namespace ImageProcessing.GrainProcessing
{
    using Rendario.Applications.SelveLix.BasicTypes.Classification;
    using System.Collections.Generic;
    using System.Drawing;

    /// <summary>
    /// <para>Used to delineate input data to produce CSS path of a <see cref="NewGrain"/>.</para>
    /// </summary>
    public class GrainPathInputData : IGrainPathInputData
    {
        public Rectangle HostParticleGlobalBounds { get; }

        public Rectangle GrainGlobalBounds { get; }

        private readonly List<GrainPathInputDataSubRegion> _subRegions;
        public IEnumerable<GrainPathInputDataSubRegion> SubRegions => _subRegions;

        public void AddSubRegion(GrainPathInputDataSubRegion region)
        {
            _subRegions.Add(region);
        }

        public GrainPathInputData(
            Rectangle hostParticleGlobalBounds,
            Rectangle grainGlobalBounds
        )
        {
            HostParticleGlobalBounds = hostParticleGlobalBounds;
            GrainGlobalBounds = grainGlobalBounds;

            _subRegions = new List<GrainPathInputDataSubRegion>();
        }

        /// <summary>
        /// Grain bounds come from the grain region, and each dominant-point region supplies one
        /// sub-region with its own bounds and mask.
        /// </summary>
        public static GrainPathInputData GenerateInput(
            Rectangle hostParticleGLobalBounds,
            NewGrain targetGrain)
        {
            var grainPaths = new GrainPathInputData(
                hostParticleGLobalBounds,
                targetGrain.Grain.RegionBounds
            );

            foreach (IDominantPoint subRegion in targetGrain.Regions)
            {
                grainPaths.AddSubRegion(new GrainPathInputDataSubRegion(
                    subRegion.RegionBounds,
                    subRegion.Mask
                ));
            }

            return grainPaths;
        }

        /// <summary>
        /// <para>Use when you have entirely fabricated grain path input data.</para>
        /// <para>i.e. you just place one NewGrain that is located within the bounds of a particle.</para>
        /// </summary>
        public static GrainPathInputData GenerateInputForTests(Rectangle hostAndParticleBounds)
        {
            // Grain and particle bounds are equal, so the grain offset within the particle is
            // (0,0).
            return new GrainPathInputData(hostAndParticleBounds, hostAndParticleBounds);
        }
    }
}
