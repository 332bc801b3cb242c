/*
 * Outcome of a split attempt. Success carries the split type, the resulting particles and the
 * elapsed time. Failure is one shared instance with SuccessfullySplit false and an empty particle
 * list.
 */
using System;
using System.Collections.Generic;
using ImageProcessing.ParticleProcessing.MLA.Interfaces;

namespace ImageProcessing.ParticleProcessing.MLA
{
    public class SplitResults : ISplitResults
    {
        /// <summary>
        /// Built by the private constructor, so its split type and time keep their default values.
        /// </summary>
        public static readonly ISplitResults Failed = new SplitResults();

        public bool SuccessfullySplit { get; }
        public IEnumerable<IProcessingParticle> ParticlesSplitFromParent { get; } = new List<IProcessingParticle>();
        public SplitType SplitTypeUsed { get; }
        public TimeSpan TimeToSplit { get; }

        private SplitResults()
        {
            SuccessfullySplit = false;
        }

        public SplitResults(SplitType splitTypeThatWorked, List<IProcessingParticle> particlesSplit, TimeSpan splitTime)
        {
            SuccessfullySplit = true;
            ParticlesSplitFromParent = particlesSplit;
            SplitTypeUsed = splitTypeThatWorked;
            TimeToSplit = splitTime;
        }
    }
}
