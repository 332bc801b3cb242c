/*
 * Adds a frame-time query for a scan pattern to the partial IScan.
 */
using System;
using Rendario.Imaging.gen.Pipeline;
using Rendario.Imaging.gen.Scanning;

namespace Rendario.Applications.Common.Omp.Interface
{
    public partial interface IScan
    {
        Double GetFrameTime(IPattern pattern);
    }
}
