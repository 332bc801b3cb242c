/*
 * Extends ICPBeam with one read-only parameterized property, exposed as get_ExpectedBeamDiameter,
 * which returns a double that the COM object derives from the three inputs.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("5100279D-1192-4203-8D5E-D70552BB9325"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ITungstenElectronBeam : ICPBeam
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x18), SpecialName]
        double get_ExpectedBeamDiameter([In] double HV, [In] double Spot, [In] double ApertureDiameter);
    }
}
