/*
 * Declares the COM contract for a store of named values. IMementoItem exposes one value with its
 * name, unit, parent, original value and validity. IMementoSection and IMemento look items up by
 * name and names up by item, and IMementoItems is an indexable, enumerable collection of items.
 * IMementoInternal is a hidden interface that can only write an item's Parent, and IMementoEvents
 * hands a changed Memento to a sink, matching the delegate declared at the end.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    /// <summary>
    /// DefaultMember together with DispId 0 on Value makes Value the default member, so a
    /// late-bound caller that invokes the object without naming a member gets Value.
    /// </summary>
    [System.Runtime.InteropServices.Guid("33CF073E-7AA5-4BB0-82C0-FAE6B3F61F77")]
    [System.Reflection.DefaultMember("Value")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.ComImport()]
    public interface IMementoItem {
        
        /// <summary>
        /// Value is returned as a VARIANT (UnmanagedType.Struct), so the managed object can be any
        /// boxed automation type or null, and callers must cast it.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        object Value {
            [System.Runtime.InteropServices.DispId(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
        }
        
        /// <summary>
        /// This getter only reads Parent; the matching setter lives on IMementoInternal under the
        /// same DispId.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        IMementoItem Parent {
            [System.Runtime.InteropServices.DispId(1)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(2)]
        string Name {
            [System.Runtime.InteropServices.DispId(2)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(3)]
        enMementoItemUnit Unit {
            [System.Runtime.InteropServices.DispId(3)]
            get;
        }
        
        /// <summary>
        /// OriginalValue comes back as a VARIANT, like Value. Boxed values are new objects on each
        /// read, so compare the two with Equals, not with reference equality.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        object OriginalValue {
            [System.Runtime.InteropServices.DispId(4)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
            get;
        }
        
        [System.Runtime.InteropServices.DispId(5)]
        bool Valid {
            [System.Runtime.InteropServices.DispId(5)]
            get;
        }
    }
    
    /// <summary>
    /// FHidden keeps this interface out of type-library browsers, and InterfaceIsIUnknown makes it
    /// vtable-only. Its setter is reached only through a cast, which performs QueryInterface and
    /// succeeds only if the object implements this interface.
    /// </summary>
    [System.Runtime.InteropServices.Guid("68017A84-6310-4BA6-980E-E8B07647E7C1")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation | System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.ComImport()]
    public interface IMementoInternal {
        
        [System.Runtime.InteropServices.DispId(1)]
        IMementoItem Parent {
            [param: System.Runtime.InteropServices.In()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            set;
        }
    }
    
    [System.Runtime.InteropServices.Guid("7BC53359-3083-461D-BCB7-31AA43873956")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.ComImport()]
    public interface IMementoSection {
        
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IMementoItem Find([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// Name is the reverse of Find: given an item, it returns that item's name as a BSTR, which
        /// is converted to a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string Name([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IMementoItem pIItem);
    }
    
    /// <summary>
    /// IMemento extends IMementoSection, but the runtime does not lay out COM interface
    /// inheritance. The base members are therefore redeclared below with new, in the same order and
    /// with the same DispIds, so they occupy the first slots after IDispatch.
    /// </summary>
    [System.Runtime.InteropServices.Guid("547A7C34-E2E0-4545-8298-361573587878")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.ComImport()]
    public interface IMemento : Rendario.XT.Instrument.gen.IMementoSection {
        
        /// <summary>
        /// Removing or reordering these redeclarations would shift Clone into Find's vtable slot
        /// for early-bound calls.
        /// </summary>
        [System.Runtime.InteropServices.DispId(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        new IMementoItem Find([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        [System.Runtime.InteropServices.DispId(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        new string Name([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IMementoItem pIItem);
        
        /// <summary>
        /// Clone is the only member IMemento adds to the section, and it returns a Memento as an
        /// interface pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispId(4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        Memento Clone();
    }
    
    /// <summary>
    /// There is no InterfaceType attribute, so this event interface is treated as dual; a sink
    /// receives OnMementoChanged under DispId 1.
    /// </summary>
    [System.Runtime.InteropServices.Guid("7C5B84B4-65F6-4D46-BF15-5C4D3BD3647F")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.ComImport()]
    public interface IMementoEvents {
        
        [System.Runtime.InteropServices.DispId(1)]
        void OnMementoChanged([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Memento pIMemento);
    }
    
    [System.Runtime.InteropServices.Guid("73460085-3CAE-49B2-97A3-AE81195A06BB")]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable | System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible | System.Runtime.InteropServices.TypeLibTypeFlags.FDual)]
    [System.Runtime.InteropServices.ComImport()]
    public interface IMementoItems : System.Collections.IEnumerable {

        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. EnumeratorToEnumVariantMarshaler wraps the server's
        /// IEnumVARIANT as a managed IEnumerator, so foreach works, but each element arrives as
        /// object and must be cast to IMementoItem.
        /// </summary>
        [System.Runtime.InteropServices.DispId(-4)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// DispId 0 makes the indexer the collection's default member. Nothing here fixes whether
        /// Index starts at 0 or 1.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0)]
        IMementoItem this[[System.Runtime.InteropServices.In()] int Index] {
            [System.Runtime.InteropServices.DispId(0)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Count is read through COM on every access, so an index loop that checks it each
        /// iteration pays one call per pass.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        int Count {
            [System.Runtime.InteropServices.DispId(1)]
            get;
        }
    }
    
    /// <summary>
    /// ComVisible(false) keeps this managed delegate out of COM exports. Its parameter list,
    /// including the interface marshalling of the Memento argument, mirrors
    /// IMementoEvents.OnMementoChanged.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IMementoEvents_OnMementoChangedEventHandler([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] Memento pIMemento);
}
