/*
 * Adds a minimum and a maximum applicable energy to an offset and gain alignment.
 */
using Rendario.Applications.SelveLix.Report.Types;

namespace Welteren.BasicTypes.EdsCalibration
{
    public interface IRangeLimitedPeakAlignment : IPeakPositionAlignment
    {
        VoltageKv MinimumApplicableEnergy { get; }
        VoltageKv MaximumApplicableEnergy { get; }
    }
}
