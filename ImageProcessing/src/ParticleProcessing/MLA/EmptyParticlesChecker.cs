/*
 * Returns true at the first particle whose BseData image has no non-zero pixel, and false when
 * there is none, including for an empty list.
 */
using System.Collections.Generic;
using Emgu.CV;
using ImageProcessing.ParticleProcessing.MLA.Interfaces;

namespace ImageProcessing.ParticleProcessing.MLA
{
    public class EmptyParticlesChecker : IEmptyParticlesChecker
    {
        public bool AreAnyParticlesEmpty(IList<IProcessingParticle> particles)
        {
            foreach (var particle in particles)
            {
                if (CvInvoke.CountNonZero(particle.BseData.Image) == 0)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
