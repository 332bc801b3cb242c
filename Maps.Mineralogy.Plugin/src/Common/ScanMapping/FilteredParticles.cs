/*
 * Holds particles grouped by family, with one list per family, filled through Add and read back
 * through GetAll.
 */
using System.Collections.Generic;
using Rendario.Applications.SelveLix.Database.ParticleReading;

namespace Maps.Mineralogy.Plugin.Common.ScanMapping
{
    public class FilteredParticles
    {
        private Dictionary<ParticleFamily, List<ParticleData>> particleFamilies;

        public FilteredParticles()
        {
            // Creating entries for Target, NonTarget and Skip up front keeps Add and GetAll from
            // throwing for those three families. Any other family value has no entry and throws
            // KeyNotFoundException.
            particleFamilies = new Dictionary<ParticleFamily, List<ParticleData>>
            {
                {ParticleFamily.Target, new List<ParticleData>()},
                {ParticleFamily.NonTarget, new List<ParticleData>()},
                {ParticleFamily.Skip, new List<ParticleData>()},
            };
        }

        public void Add(ParticleFamily particleFamily, ParticleData particle)
        {
            particleFamilies[particleFamily].Add(particle);
        }

        /// <summary>
        /// Returns the stored list itself, so changes the caller makes to it show up here too.
        /// </summary>
        public List<ParticleData> GetAll(ParticleFamily particleFamily)
        {
            return particleFamilies[particleFamily];
        }
    }
}
