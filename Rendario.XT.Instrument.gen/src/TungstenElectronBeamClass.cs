/*
 * Wraps a COM beam coclass whose events are raised through the ICPBeamEvents source interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("834481D4-2115-45CA-BDED-4B437C7F62C2")]
    [ComSourceInterfaces(typeof(ICPBeamEvents))]
    public partial class TungstenElectronBeamClass : ITungstenElectronBeam, TungstenElectronBeam, ICPBeamEvents_Event
    {
        /// <summary>
        /// SpecialName marks this as a parameterized property getter, reached by dispatch id 24.
        /// The COM object computes the diameter from HV, Spot and ApertureDiameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(24)]
        extern public virtual double get_ExpectedBeamDiameter([In] double HV, [In] double Spot, [In] double ApertureDiameter);
    }
}
