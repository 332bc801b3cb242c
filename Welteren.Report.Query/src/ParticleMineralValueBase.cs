/*
 * Supplies the shared state behind IParticleMineralValue: the particle Guid, fixed at
 * construction, and a mineral-to-value dictionary whose reference never changes but whose contents
 * can be added to.
 */
using System;
using System.Collections.Generic;

namespace Welteren.Report.Query
{
    public abstract class ParticleMineralValueBase : IParticleMineralValue
    {
        // Internal Implementation
        #region Initialization
        protected ParticleMineralValueBase(Guid particleGuid) => ParticleId = particleGuid;
        #endregion

        // Public Interface
        #region Properties
        public Dictionary<Guid, double> MineralValue { get; } = new Dictionary<Guid, double>();
        #endregion

        #region IParticleMineralValue Implementation
        public Guid ParticleId { get; }
        #endregion
    }
}
