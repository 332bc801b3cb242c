/*
 * Declares a second COM class with its own GUID but the same list members and dispatch ids as
 * ConsumableListClass. Those members are an enumerator over the entries, Add returning an int
 * cookie, and cookie-keyed SetState, GetState and Remove. Unlike ConsumableListClass, it names no
 * event source interface and is not partial.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.ComponentModel;
    using System.Runtime.InteropServices.CustomMarshalers;
    
    
    /// <summary>
    /// No ComSourceInterfaces attribute is present and no events interface is implemented, so no
    /// COM events can be subscribed to through this class.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(((short)(2)))]
    [ComImport()]
    [Guid("00FF0794-D8A9-417C-BABD-2280FD4DCE85")]
    public class ConsumableListEntryClass : IConsumableList, ConsumableListEntry, System.Collections.IEnumerable
    {
        
        // Methods of Rendario.XT.Instrument.gen.ConsumableListEntry
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalCookie="", MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler" +
            ", CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d5" +
            "0a3a")]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// The returned int is the key that SetState, GetState and Remove take.
        /// </summary>
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Add([In] [MarshalAs(UnmanagedType.BStr)] string Path, [In] enConsumableType TypeOfRecord);
        
        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetState([In] int Cookie, [In] enConsumableState State, [In] [MarshalAs(UnmanagedType.BStr)] string Description);
        
        /// <summary>
        /// Path, state and Description are returned through out parameters, with both strings
        /// marshaled from BSTRs.
        /// </summary>
        [DispId(1610743813)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetState([In] int Cookie, [MarshalAs(UnmanagedType.BStr)] out string Path, out enConsumableState enState, [MarshalAs(UnmanagedType.BStr)] out string Description);
        
        [DispId(1610743814)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Remove([In] int Cookie);
    }
}
