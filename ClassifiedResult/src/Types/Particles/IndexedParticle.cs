/*
 * A particle whose fragments carry short pixel values. It adds nothing to ParticleBase, and both
 * constructors forward their arguments unchanged.
 */
namespace ClassifiedResult.Types.Particles
{
    using System.Collections.Generic;
    using Id;
    using Interface.DataSource;
    using Interface.Particles;

    public class IndexedParticle : ParticleBase<short>
    {
        public IndexedParticle(ParticleId particleId, IParticleFragment<short> initialParticle, long measurementWidth, long measurementHeight, ITileProvider tileProvider)
            : base(particleId, initialParticle, measurementWidth, measurementHeight, tileProvider)
        {
        }

        /// <summary>
        /// ParticleFactory uses this overload for short fragments.
        /// </summary>
        public IndexedParticle(ParticleId particleId, IEnumerable<IParticleFragment<short>> initialMasks, long measurementWidth, long measurementHeight, ITileProvider tileProvider)
            : base(particleId, initialMasks, measurementWidth, measurementHeight, tileProvider)
        {
        }
    }
}
