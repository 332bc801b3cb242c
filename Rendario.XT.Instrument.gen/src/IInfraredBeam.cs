/*
 * Adds an expected-beam-diameter query to ICPBeam, computed by the server from HV, Spot and
 * ApertureDiameter.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport()]
    [Guid("02FD515B-FDE0-432B-B028-FD382D0AF4BE")]
    [TypeLibType(((short)(4160)))]
    public interface IInfraredBeam : ICPBeam
    {
        
        /// <summary>
        /// SpecialName get_ marks a parameterized property getter from the type library. It is
        /// exposed as a method because C# properties cannot take arguments.
        /// </summary>
        [DispId(24)]
        [SpecialName()]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        double get_ExpectedBeamDiameter([In()] double HV, [In()] double Spot, [In()] double ApertureDiameter);
    }
}
