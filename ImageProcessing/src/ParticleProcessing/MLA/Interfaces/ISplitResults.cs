/*
 * Outcome of a split attempt: success, the particles split from the parent, the split type used
 * and the elapsed time.
 */
using System;
using System.Collections.Generic;

namespace ImageProcessing.ParticleProcessing.MLA.Interfaces;
public interface ISplitResults
{
    bool SuccessfullySplit { get; }
    IEnumerable<IProcessingParticle> ParticlesSplitFromParent { get; }
    SplitType SplitTypeUsed { get; }
    TimeSpan TimeToSplit { get; }
}
