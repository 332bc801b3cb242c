/*
 * Wraps a COM list of consumables. Add registers a path with a type and returns an int cookie, and
 * SetState, GetState and Remove identify the entry by that cookie. GetEnumerator has dispatch id
 * -4 and uses EnumeratorToEnumVariantMarshaler, so the COM enumerator arrives as an IEnumerator
 * and foreach works over the list. Events come through IConsumableListEvents.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.ComponentModel;
    using System.Runtime.InteropServices.CustomMarshalers;
    
    
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(((short)(2)))]
    [ComSourceInterfaces(typeof(Rendario.XT.Instrument.gen.IConsumableListEvents))]
    [ComImport()]
    [Guid("3149FC24-E7E4-48AA-A37C-76674E3DD78A")]
    public partial class ConsumableListClass : IConsumableList, ConsumableList, IConsumableListEvents_Event, System.Collections.IEnumerable
    {
        
        // Methods of Rendario.XT.Instrument.gen.ConsumableList
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d5" +
            "0a3a")]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Keep the returned cookie, because it is the only handle the other methods take and none
        /// of them accept Path as a key.
        /// </summary>
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Add([In] [MarshalAs(UnmanagedType.BStr)] string Path, [In] enConsumableType TypeOfRecord);
        
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetState([In] int Cookie, [In] enConsumableState State, [In] [MarshalAs(UnmanagedType.BStr)] string Description);
        
        /// <summary>
        /// All three results come back as out parameters, with Path and Description converted from
        /// BSTRs to managed strings.
        /// </summary>
        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetState([In] int Cookie, [MarshalAs(UnmanagedType.BStr)] out string Path, out enConsumableState enState, [MarshalAs(UnmanagedType.BStr)] out string Description);
        
        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Remove([In] int Cookie);
    }
}
