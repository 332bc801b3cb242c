/*
 * Holds several range-limited peak alignments and looks one up for a given energy.
 */
using System.Collections.Generic;
using Rendario.Applications.SelveLix.Report.Types;

namespace Welteren.BasicTypes.EdsCalibration
{
    public interface IMultiPeakPositionAlignment
    {
        IList<IRangeLimitedPeakAlignment> Alignments { get; }
        IRangeLimitedPeakAlignment FindAlignment(VoltageKv energy);
    }
}
