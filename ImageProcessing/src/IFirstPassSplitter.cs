/*
 * Disposable splitter that returns the first-pass list of processing particles.
 */
using System;
using System.Collections.Generic;

namespace ImageProcessing;
public interface IFirstPassSplitter : IDisposable
{
    List<IProcessingParticle> FirstPassDeagg();
}
