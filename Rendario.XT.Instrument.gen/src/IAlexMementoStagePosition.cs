/*
 * Declares the COM interface through which a single stage position is read. After the shared
 * section members, six getters return x, y, z, Rotation, Tilt and BetaTilt as doubles.
 * IAlexMementoStage hands out instances through Position and PositionRaw. Every getter is
 * InternalCall with no managed body, so each read is its own call into the COM object and nothing
 * is kept on the managed side.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The GUID is what a cast to this interface queries on the COM object, and the shown members
    /// must match that interface's layout.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4288)))]
    [System.Runtime.InteropServices.GuidAttribute("8F1A6B45-7FFD-4C41-8057-FF14A5D014C5")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IAlexMementoStagePosition : IMementoSection {
        
        /// <summary>
        /// As in IAlexMementoStage, the three IMementoSection members are redeclared first and in
        /// base order, because ComImport interfaces get no inherited slots.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        IMementoItems Items {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        IMementoItem Find([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Name);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string Name([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IMementoItem pIItem);
        
        /// <summary>
        /// The coordinates start at the first stage-specific slot; doubles cross unchanged by value
        /// and need no MarshalAs attribute.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
        double x {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809344)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809345)]
        double y {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809345)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
        double z {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809346)]
            get;
        }
        
        /// <summary>
        /// Rotation, Tilt and BetaTilt follow the coordinates in slot order, so new members belong
        /// only after BetaTilt.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
        double Rotation {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809347)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
        double Tilt {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809348)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610809349)]
        double BetaTilt {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610809349)]
            get;
        }
    }
}
