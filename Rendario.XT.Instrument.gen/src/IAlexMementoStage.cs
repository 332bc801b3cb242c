/*
 * Exposes a COM object's stage state to managed code as read-only getters: position interfaces,
 * flags, type strings and a current value, plus the item lookup members shared with
 * IMementoSection. Every member is marked InternalCall and has no managed body, so each call goes
 * straight to the COM object. The managed side only fixes slot order, dispatch ids and marshaling.
 * Position, PositionRaw and CompustagePosition return further interfaces, so callers read nested
 * values by chaining getters, for example stage.Position.x. No member uses PreserveSig, so a
 * failing HRESULT from any call surfaces as an exception rather than as a return value.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The GUID below is the identity the runtime requests from the COM object when code casts to
    /// this interface, so changing it makes that cast fail.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    [System.Runtime.InteropServices.GuidAttribute("473C3D2F-EB6D-417A-BC39-25898F501ECC")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IAlexMementoStage : IMementoSection {
        
        /// <summary>
        /// Items, Find and Name repeat the IMementoSection members because a ComImport interface
        /// does not inherit its base's slots. They must be redeclared first and in this order so
        /// that every later member lands on its matching vtable entry.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        IMementoItems Items {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// Find sends the name across as a BSTR and returns the matching item as a COM interface
        /// pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IMementoItem Find([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        /// <summary>
        /// Name works in the opposite direction to Find: it takes an item interface and returns
        /// that item's name as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string Name([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IMementoItem pIItem);
        
        /// <summary>
        /// The stage-specific members start here, in consecutive slots with rising dispatch ids.
        /// Inserting, removing or reordering one shifts every later slot and sends calls to the
        /// wrong entry.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        IAlexMementoStagePosition Position {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// The bool getters carry no MarshalAs, so COM interop's default VARIANT_BOOL marshaling
        /// applies to them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809345)]
        bool UserUnits {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809345)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        bool ZWDLinked {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
        bool Homed {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
            get;
        }
        
        /// <summary>
        /// Type and ActiveStage come back as BSTRs that interop turns into managed strings.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        string Type {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809349)]
        double SpecimenCurrent {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809349)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
        string ActiveStage {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809350)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809351)]
        IAlexMementoCompustagePosition CompustagePosition {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809351)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// PositionRaw has the same type as Position but its own dispatch id and slot, so the two
        /// are separate calls on the COM object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809352)]
        IAlexMementoStagePosition PositionRaw {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809352)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
    }
}
