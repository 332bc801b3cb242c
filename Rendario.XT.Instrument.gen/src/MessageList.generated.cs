/*
 * Declares a COM message list that can be enumerated, emptied and searched by entry ID. It also
 * declares the dispatch-only event interface that reports entries added or retracted by ID and the
 * list being emptied. The event IDs are ints, the same type get_ItemByID takes, so a sink can
 * fetch the entry it was notified about.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    [System.Runtime.InteropServices.Guid("A97E18D8-8390-425D-8DC8-70EB1ECDD040")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.ComImport()]
    public interface IMessageList : System.Collections.IEnumerable {

        /// <summary>
        /// DispId -4 together with EnumeratorToEnumVariantMarshaler turns the server's IEnumVARIANT
        /// into an IEnumerator, so foreach over the list yields each entry as object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        [System.Runtime.InteropServices.DispId(2)]
        void Empty();
        
        /// <summary>
        /// SpecialName and the get_ prefix mark this as the getter of a property indexed by ID. C#
        /// cannot declare such a named parameterized property, so callers invoke the method
        /// directly.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName()]
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        MessageEntry get_ItemByID([System.Runtime.InteropServices.In()] int ID);
    }
    
    [System.Runtime.InteropServices.Guid("C3C35AFD-4063-4AE1-9728-5D43E8B6506C")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.ComImport()]
    public interface IMessageListEvents {
        
        [System.Runtime.InteropServices.DispId(1)]
        void OnMessageListEntryAdded([System.Runtime.InteropServices.In()] int ID);
        
        [System.Runtime.InteropServices.DispId(2)]
        void OnMessageListEntryRetracted([System.Runtime.InteropServices.In()] int ID);
        
        [System.Runtime.InteropServices.DispId(3)]
        void OnMessageListEmptied();
    }
}
