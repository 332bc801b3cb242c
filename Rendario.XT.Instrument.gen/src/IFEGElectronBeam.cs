/*
 * Extends ICPBeam with one dual-interface query that computes an expected beam diameter from HV,
 * spot and aperture diameter.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
    [TypeLibType(4160)]
    [Guid("3FFA52FB-407A-42A6-886E-0D678C068CBA")]
    [ComImport()]
    public interface IFEGElectronBeam : ICPBeam
    {
        [DispId(24)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        double get_ExpectedBeamDiameter([In] double HV, [In] double Spot, [In] double ApertureDiameter);
    }
}
