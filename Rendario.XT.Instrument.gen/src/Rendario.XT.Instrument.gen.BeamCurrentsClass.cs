/*
 * Exposes a COM collection of beam currents that foreach can walk; it raises IBeamCurrentsEvents.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Runtime.InteropServices.ComTypes;

    [ComImport()]
    [Guid("321933F0-3712-4B48-A553-6463FDCB9639")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.IBeamCurrentsEvents\0\0")]
    public partial class BeamCurrentsClass : Rendario.XT.Instrument.gen.IBeamCurrents, Rendario.XT.Instrument.gen.BeamCurrents, Rendario.XT.Instrument.gen.IBeamCurrentsEvents_Event, System.Collections.IEnumerable {
        /// <summary>
        /// The custom marshaler converts the native IEnumVARIANT into an IEnumerator; unlike
        /// AperturesClass, this GetEnumerator carries no DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11" +
            "d50a3a")]
        public virtual extern  System.Collections.IEnumerator GetEnumerator() ;
    }
}
