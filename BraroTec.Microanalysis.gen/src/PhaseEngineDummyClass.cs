/*
 * Binds a COM class, identified by its GUID, to a managed type. Constructing the type activates
 * the COM object, and every extern method is marked InternalCall with no managed body, so each
 * call is dispatched to that object through the implemented interfaces. Data crosses the boundary
 * in marshalled form: EdsData, CountsPerPoint and Energies go in as SAFEARRAYs of 16-bit or 32-bit
 * unsigned integers, TargetDir as a BSTR, and configuration and promise objects as interface
 * pointers. Configuration is exchanged through matched Get and Set pairs for components, phases,
 * engine analysis, coloring and composition settings, plus the output mode enum. The per-pixel
 * queries take X and Y as ushort, so coordinates run from 0 to 65535, and return either a VT_R8
 * double array or a uint phase index.
 */
namespace BraroTec.Microanalysis.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ClassInterfaceType.None keeps the runtime from generating a class interface, so callers
    /// reach these methods only through IPhaseEngine and PhaseEngineDummy. No method uses
    /// PreserveSig, so a failing HRESULT from the COM object surfaces as an exception rather than
    /// as a return value. Methods that return an interface hand back a runtime callable wrapper
    /// around the COM object. Unlike PhaseEngineDescriptorBuilderDummyClass, this class sets no
    /// TypeLibType flag.
    /// </summary>
    [ComImport()]
    [Guid("55D77029-8898-4C8D-80E9-AFE0AF2C8813")]
    [ClassInterface(ClassInterfaceType.None)]
    public class PhaseEngineDummyClass : IPhaseEngine, PhaseEngineDummy
    {
        
        // Method 'ProcessEdsData'
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ProcessEdsData(
                        [In()] AcquisitionState State, 
                        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI2), In()] ushort[] EdsData);
        
        // Method 'FlushEdsData'
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FlushEdsData([MarshalAs(UnmanagedType.Interface), In()] MaPromise promise);
        
        // Method 'DumpInternalState'
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DumpInternalState([MarshalAs(UnmanagedType.BStr)] string TargetDir);
        
        // Method 'Render'
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Render();
        
        // Method 'AcquireCompositeImage'
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEdsColoringEngineImages AcquireCompositeImage();
        
        // Method 'AcquireImages'
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IEdsColoringEngineImages AcquireImages();
        
        // Method 'ProcessEdsRectangleData'
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ProcessEdsRectangleData(
                        [In()] MaRectangle Area, 
                        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UINT), In()] uint[] CountsPerPoint, 
                        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI2), In()] ushort[] Energies, 
                        [MarshalAs(UnmanagedType.Interface), In()] MaPromise promise);
        
        // Method 'GetComponentsAnalysisConfig'
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IComponentsAnalysisConfig GetComponentsAnalysisConfig();
        
        // Method 'SetComponentsAnalysisConfig'
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetComponentsAnalysisConfig([MarshalAs(UnmanagedType.Interface), In()] IComponentsAnalysisConfig Configuration);
        
        // Method 'GetPhasesAnalysisConfig'
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IPhasesAnalysisConfig GetPhasesAnalysisConfig();
        
        // Method 'SetPhasesAnalysisConfig'
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetPhasesAnalysisConfig([MarshalAs(UnmanagedType.Interface), In()] IPhasesAnalysisConfig Configuration);
        
        // Method 'GetEngineAnalysisConfig'
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IPhaseEngineAnalysisConfig GetEngineAnalysisConfig();
        
        // Method 'SetEngineAnalysisConfig'
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetEngineAnalysisConfig([MarshalAs(UnmanagedType.Interface), In()] IPhaseEngineAnalysisConfig Configuration);
        
        // Method 'GetComponentsColoringConfig'
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IComponentsColoringConfig GetComponentsColoringConfig();
        
        // Method 'SetComponentsColoringConfig'
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetComponentsColoringConfig([MarshalAs(UnmanagedType.Interface), In()] IComponentsColoringConfig Configuration);
        
        // Method 'GetPhasesColoringConfig'
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IPhasesColoringConfig GetPhasesColoringConfig();
        
        // Method 'SetPhasesColoringConfig'
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetPhasesColoringConfig([MarshalAs(UnmanagedType.Interface), In()] IPhasesColoringConfig Configuration);
        
        // Method 'GetPhasesCompositionConfig'
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IPhasesCompositionConfig GetPhasesCompositionConfig();
        
        // Method 'SetPhasesCompositionConfig'
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetPhasesCompositionConfig([MarshalAs(UnmanagedType.Interface), In()] IPhasesCompositionConfig Configuration);
        
        // Method 'GetEngineOutputMode'
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern PhaseEngineOutputMode GetEngineOutputMode();
        
        // Method 'SetEngineOutputMode'
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetEngineOutputMode([In()] PhaseEngineOutputMode Mode);
        
        // Method 'GetComponentsCompositionAt'
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_R8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern double[] GetComponentsCompositionAt(
                        [In()] ushort X, 
                        [In()] ushort Y);
        
        // Method 'GetPhaseIndexAt'
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern uint GetPhaseIndexAt(
                        [In()] ushort X, 
                        [In()] ushort Y);
    }
}
