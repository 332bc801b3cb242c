/*
 * Exposes one native computation on an infrared beam object: an expected beam diameter for the
 * given HV, Spot and ApertureDiameter values.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices;
    using Rendario.XT.Common.gen;
    
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("511BDA45-5237-4FAD-9DE4-D31FB76A1600")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class InfraredBeamClass : IInfraredBeam, InfraredBeam {
        
        /// <summary>
        /// SpecialName and the get_ prefix mark this as the getter of a parameterized COM property.
        /// C# cannot express that as a property, so it appears as a method taking all three
        /// doubles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        public virtual extern double get_ExpectedBeamDiameter([System.Runtime.InteropServices.In()] double HV, [System.Runtime.InteropServices.In()] double Spot, [System.Runtime.InteropServices.In()] double ApertureDiameter);
    }
}
