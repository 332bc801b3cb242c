/*
 * Lists the splitting algorithms a splitter factory can be asked to create.
 */
using Emgu.CV;

namespace ClassifiedResult.Interface.Particles;
public enum ParticleSplitterAlgorithm
{
    ErosionDilation,

    Watershed,

    MLA,

    CommonBoundary
}
