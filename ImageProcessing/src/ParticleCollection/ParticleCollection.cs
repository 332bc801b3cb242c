/*
 * Accumulates byte-typed particles in insertion order, in a list pre-sized for 100 entries that
 * still grows past that.
 */
using ClassifiedResult.Interface.Particles;
using System.Collections.Generic;

namespace ImageProcessing.ParticleCollection
{
    public class ParticleCollection : IParticleCollection
    {
        private readonly List<IParticle<byte>> _particles;

        public ParticleCollection()
        {
            this._particles = new List<IParticle<byte>>(100);
        }

        public void Add(IParticle<byte> particle)
        {
            this._particles.Add(particle);
        }

        public void AddAll(IEnumerable<IParticle<byte>> particles)
        {
            this._particles.AddRange(particles);
        }

        /// <summary>
        /// Returns the live list rather than a copy, so particles added later are visible through a
        /// reference obtained earlier.
        /// </summary>
        public IReadOnlyList<IParticle<byte>> Particles
        {
            get
            {
                return this._particles;
            }
        }
    }
}
