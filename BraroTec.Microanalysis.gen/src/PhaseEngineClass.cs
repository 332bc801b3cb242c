/*
 * Wraps the phase engine COM class registered under this Guid, reached through IPhaseEngine and
 * raising PhaseEngineAnalysisDone. The ComSourceInterfaces string names IPhaseEngineEvents and
 * ends with the double null that terminates the list; subscribing through IPhaseEngineEvents_Event
 * lets the runtime connect to that source interface. EDS data enters as SAFEARRAYs of ushort or
 * uint, and some calls take an MaPromise pointer. Configuration objects are read and replaced as
 * interface pointers in Get/Set pairs, and results come back as image sets or per-pixel values.
 */
namespace BraroTec.Microanalysis.gen
{
    using System;
    using System.Runtime.InteropServices;
    
    
    
    // -------------------------------
    // class : BraroTec.Microanalysis.gen.PhaseEngine
    // CLSID : d8e7466c-67bb-4ff2-8e66-2dc0a41aa6e0
    // -------------------------------
    /// <summary>
    /// The coclass PhaseEngineClass._PhaseEngine._Dummy serves as a strong-typed wrapper for the 
    /// instantiation of coclass BraroTec.Microanalysis.gen.PhaseEngine. The class object is referenced through COM with CLSID {d8e7466c-67bb-4ff2-8e66-2dc0a41aa6e0}.
    /// </summary>
    [System.Runtime.InteropServices.Guid("D8E7466C-67BB-4FF2-8E66-2DC0A41AA6E0")]
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfaces("BraroTec.Microanalysis.gen.IPhaseEngineEvents\0\0")]
    public class PhaseEngineClass : IPhaseEngine, PhaseEngine, IPhaseEngineEvents_Event
    {
        
        // -------------------------------
        // Methods and properties
        // -------------------------------
        
        public virtual extern event IPhaseEngineEvents_PhaseEngineAnalysisDoneEventHandler PhaseEngineAnalysisDone;

        // Interface: IPhaseEngine
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ProcessEdsData([System.Runtime.InteropServices.In()] AcquisitionState State, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI2)] ushort[] EdsData);
        
        /// <summary>
        /// Unlike ProcessEdsData, this carries no samples, only an MaPromise interface pointer. How
        /// and when that promise is settled is up to the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void FlushEdsData([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] MaPromise promise);
        
        /// <summary>
        /// TargetDir has no In attribute, but as a string passed by value it still travels one way
        /// as a BSTR. The wrapper does not check the directory.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DumpInternalState([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string TargetDir);
        
        /// <summary>
        /// Parameterless and void, so nothing comes back directly. A failing HRESULT, raised as an
        /// exception, is the only outcome the caller can observe.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Render();
        
        /// <summary>
        /// Returns an IEdsColoringEngineImages interface pointer, the same type as AcquireImages.
        /// The caller holds a runtime callable wrapper for it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IEdsColoringEngineImages AcquireCompositeImage();
        
        /// <summary>
        /// Has the same return type and no arguments, like AcquireCompositeImage. The two differ
        /// only in the COM method they invoke.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IEdsColoringEngineImages AcquireImages();
        
        /// <summary>
        /// Area goes by value as an MaRectangle, CountsPerPoint as a SAFEARRAY of VT_UINT and
        /// Energies as a SAFEARRAY of VT_UI2, followed by an MaPromise. The wrapper checks no
        /// relation between the array lengths or the rectangle size.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ProcessEdsRectangleData([System.Runtime.InteropServices.In()] MaRectangle Area, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UINT)] uint[] CountsPerPoint, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_UI2)] ushort[] Energies, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] MaPromise promise);
        
        /// <summary>
        /// Returns a COM reference, not a copy. Whether edits to it take effect without calling
        /// SetComponentsAnalysisConfig is decided by the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IComponentsAnalysisConfig GetComponentsAnalysisConfig();
        
        /// <summary>
        /// Passes the caller's configuration object as an interface pointer, so the engine receives
        /// a reference to it rather than a managed copy.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetComponentsAnalysisConfig([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IComponentsAnalysisConfig Configuration);
        
        /// <summary>
        /// The read half of the phases analysis pair. The returned object is a COM reference, as
        /// for GetComponentsAnalysisConfig.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IPhasesAnalysisConfig GetPhasesAnalysisConfig();
        
        /// <summary>
        /// A null reference marshals as a null interface pointer, and how the engine treats it is
        /// up to the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetPhasesAnalysisConfig([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPhasesAnalysisConfig Configuration);
        
        /// <summary>
        /// Reads the engine-wide configuration, which is separate from the components and phases
        /// analysis configurations.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IPhaseEngineAnalysisConfig GetEngineAnalysisConfig();
        
        /// <summary>
        /// Replaces the engine-wide configuration by passing an interface pointer, like the other
        /// setters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetEngineAnalysisConfig([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPhaseEngineAnalysisConfig Configuration);
        
        /// <summary>
        /// Components coloring settings are kept apart from components analysis settings and have
        /// their own interface type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IComponentsColoringConfig GetComponentsColoringConfig();
        
        /// <summary>
        /// Setter paired with GetComponentsColoringConfig, passing an interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetComponentsColoringConfig([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IComponentsColoringConfig Configuration);
        
        /// <summary>
        /// Reads the phases coloring configuration as an interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IPhasesColoringConfig GetPhasesColoringConfig();
        
        /// <summary>
        /// Marshalled the same way as SetComponentsColoringConfig.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetPhasesColoringConfig([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPhasesColoringConfig Configuration);
        
        /// <summary>
        /// This is the only composition configuration this wrapper exposes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern IPhasesCompositionConfig GetPhasesCompositionConfig();
        
        /// <summary>
        /// Setter paired with GetPhasesCompositionConfig.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetPhasesCompositionConfig([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] IPhasesCompositionConfig Configuration);
        
        /// <summary>
        /// The enum crosses as its underlying integer, so any integer the COM object returns is
        /// cast to PhaseEngineOutputMode even if no named member matches.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern PhaseEngineOutputMode GetEngineOutputMode();
        
        /// <summary>
        /// Mode is passed as an integer, and the wrapper does not reject values outside the named
        /// members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetEngineOutputMode([System.Runtime.InteropServices.In()] PhaseEngineOutputMode Mode);
        
        /// <summary>
        /// X and Y are ushort, so coordinates range from 0 to 65535. The result is a SAFEARRAY of
        /// VT_R8 converted to a double array whose length is set by the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType=System.Runtime.InteropServices.VarEnum.VT_R8)]
        public virtual extern double[] GetComponentsCompositionAt([System.Runtime.InteropServices.In()] ushort X, [System.Runtime.InteropServices.In()] ushort Y);
        
        /// <summary>
        /// Takes the same ushort coordinates as GetComponentsCompositionAt but yields a single uint
        /// instead of an array.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern uint GetPhaseIndexAt([System.Runtime.InteropServices.In()] ushort X, [System.Runtime.InteropServices.In()] ushort Y);
    }
}
