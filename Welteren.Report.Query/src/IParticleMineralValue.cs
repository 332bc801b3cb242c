/*
 * Exposes a particle's Guid together with per-mineral values keyed by mineral Guid.
 */
using System;
using System.Collections.Generic;

namespace Welteren.Report.Query
{
    public interface IParticleMineralValue
    {
        Guid ParticleId { get; }

        Dictionary<Guid, double> MineralValue { get; }
    }
}
