/*
 * Exposes a COM collection of apertures that foreach can walk, and that also offers
 * GetLastResetDate and ResetAllLifeTimes; it raises IAperturesEvents.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Runtime.InteropServices.ComTypes;



    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("8F5EB7BA-DF1B-4006-BA04-FC9E9D1A3174")]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.IAperturesEvents\0\0")]
    public partial class AperturesClass : Rendario.XT.Instrument.gen.IApertures, Rendario.XT.Instrument.gen.Apertures, Rendario.XT.Instrument.gen.IAperturesEvents_Event, System.Collections.IEnumerable {
        /// <summary>
        /// DispId -4 is the standard new-enum ID; the custom marshaler turns the returned
        /// IEnumVARIANT into a .NET IEnumerator, which lets foreach work.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11" +
            "d50a3a")]
        [DispId(-4)]
        public virtual extern  System.Collections.IEnumerator GetEnumerator() ;
        
        /// <summary>
        /// The date comes back as a BSTR string, not a DateTime, so callers must parse it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x60020004)]
        public virtual extern  string GetLastResetDate() ;
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x60020005)]
        public virtual extern  void ResetAllLifeTimes() ;
    }
}
