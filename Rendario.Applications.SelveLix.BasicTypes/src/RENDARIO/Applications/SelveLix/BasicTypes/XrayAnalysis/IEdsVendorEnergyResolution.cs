/*
 * Exposes one settable MnFWHM value, which may be null when none is known.
 */
using Rendario.Applications.SelveLix.BasicTypes.MineralDatabase;
using Welteren.BasicTypes.EdsCalibration;

namespace Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis
{
    public interface IEdsVendorEnergyResolution
    {
        double? MnFWHM { get; set; }
    }
}
