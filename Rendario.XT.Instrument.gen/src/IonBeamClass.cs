/*
 * Declares the COM ion beam wrapper. Each method declared is the getter of a parameterized
 * property that the native object evaluates and returns as a double. The getters use two keying
 * schemes: one takes raw HV, Spot and aperture values, and the rest take a BeamCurrentIndex. The
 * measured-current getters also take an ApertureIndex. No fields hold state on the managed side,
 * so the getters can be called in any order, and a failing HRESULT surfaces as an exception.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices;
    using Rendario.XT.Common.gen;
    
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("9978A22E-A793-4ED0-82A6-1507259CE028")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.ICPBeamEvents\0\0")]
    public partial class IonBeamClass : IIonBeam, IonBeam, ICPBeamEvents_Event {
        
        /// <summary>
        /// Carries the same signature and DispId 24 as InfraredBeamClass.get_ExpectedBeamDiameter.
        /// All three doubles are passed in only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        public virtual extern double get_ExpectedBeamDiameter([System.Runtime.InteropServices.In()] double HV, [System.Runtime.InteropServices.In()] double Spot, [System.Runtime.InteropServices.In()] double ApertureDiameter);
        
        /// <summary>
        /// Takes only a beam current index. No range check is made on the managed side before the
        /// call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        public virtual extern double get_BeamDefinitionApertureDiameter([System.Runtime.InteropServices.In()] int BeamCurrentIndex);
        
        /// <summary>
        /// Pairs HV with a beam current index, unlike the DispId 24 getter, which takes Spot and
        /// ApertureDiameter directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        public virtual extern double get_ExpectedBeamCurrentForBCIndex([System.Runtime.InteropServices.In()] double HV, [System.Runtime.InteropServices.In()] int BeamCurrentIndex);
        
        /// <summary>
        /// Has the same HV plus index shape as the current getter above. Calls to either compile
        /// with the same arguments, so the method name is the only thing that tells them apart.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        public virtual extern double get_ExpectedBeamDiameterForBCIndex([System.Runtime.InteropServices.In()] double HV, [System.Runtime.InteropServices.In()] int BeamCurrentIndex);
        
        /// <summary>
        /// Keyed by HV and an ApertureIndex rather than by a beam current index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        public virtual extern double get_MeasuredBeamCurrent([System.Runtime.InteropServices.In()] double HV, [System.Runtime.InteropServices.In()] int ApertureIndex);
        
        /// <summary>
        /// Arguments go in the order HV, BeamCurrentIndex, ApertureIndex. Swapping the two ints
        /// still compiles but asks for a different combination.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        public virtual extern double get_MeasuredBeamCurrentForBCIndex([System.Runtime.InteropServices.In()] double HV, [System.Runtime.InteropServices.In()] int BeamCurrentIndex, [System.Runtime.InteropServices.In()] int ApertureIndex);
    }
}
