/*
 * Reports whether any processing particle in a given list is empty.
 */
using System.Collections.Generic;

namespace ImageProcessing.ParticleProcessing.MLA.Interfaces;

public interface IEmptyParticlesChecker
{
    bool AreAnyParticlesEmpty(IList<IProcessingParticle> particles);
}
