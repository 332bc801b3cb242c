/*
 * Declares how managed code reaches a second-generation SuperX detector. It redeclares a name and
 * a type Guid, the retraction, insertion, availability and enable controls, the task and context
 * factories, the connection flag and the shutter, segment and protector objects. It adds arrays of
 * bin counts, shaping times and dispersions, a dead-time fraction, input and output count rates,
 * the current shaping time, a temperature control and a factory for a G2 context.
 */
namespace IomAcquisitionEdxRCW 
{ 
    using System; 
    using System.Runtime.CompilerServices; 
    using System.Runtime.InteropServices; 
    using IomAcquisitionCoreRCW;

    [ComImport()]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("EC158DE0-D776-4090-9666-D7106F8AD1C4")]
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    public interface ISuperXG2Detector : ISuperXDetector
    {
        /// <summary>
        /// Calls bind by vtable slot in declaration order after the IUnknown slots, not by DispId,
        /// so inserting or moving any member here changes which native method every later member
        /// calls.
        /// </summary>
        [DispId(0x60010000)]
        string Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60010001)]
        Guid Type
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Redeclared members hide those of ISuperXDetector; a call through an ISuperXG2Detector
        /// reference uses this interface's slot, while a call through the base type queries for the
        /// base IID and uses that slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsRetractable();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: ComAliasName("IomAcquisitionCoreLib.DetectorInsertionState")]
        DetectorInsertionState GetInsertionState();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Insert();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeginInsert();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WaitForInsert();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Retract();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void BeginRetract();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WaitForRetract();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void WaitForSettling();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsAvailable();

        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsEnabled();

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Enable();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Disable();
        
        /// <summary>
        /// The native SAFEARRAY of VT_INT is marshalled into a managed int[], and the two double
        /// arrays below use VT_R8 the same way; an element type that does not match fails at
        /// marshalling.
        /// </summary>
        [DispId(0x60020000)]
        int[] BinCounts
        {
            [return: MarshalAs(UnmanagedType.SafeArray,SafeArraySubType=VarEnum.VT_INT)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020001)]
        double[] ShapingTimes
        {
            [return: MarshalAs(UnmanagedType.SafeArray,SafeArraySubType=VarEnum.VT_R8)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020002)]
        double[] Dispersions
        {
            [return: MarshalAs(UnmanagedType.SafeArray,SafeArraySubType=VarEnum.VT_R8)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(0x60020003)]
        double DeadTimeFraction
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020004)]
        int InputCountRate
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020005)]
        int OutputCountRate
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        [DispId(0x60020006)]
        double ShapingTime
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The wrapper turns each returned interface pointer into a runtime callable wrapper:
        /// EdxTask here, the SuperX context from CreateContext, and the G2 context from
        /// CreateG2Context.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        EdxTask CreateTask();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISuperXDetectorContext CreateContext();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsConnected();

        [DispId(0x60030002)]
        SuperXShutter Shutter
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// TemperatureControl is declared between Shutter and Segments, so its getter takes the
        /// slot between theirs.
        /// </summary>
        [DispId(0x60030003)]
        SuperXTemperatureControl TemperatureControl
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(0x60030004)]
        ISuperXSegmentCollection Segments
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(0x60030005)]
        SuperXProtector Protector
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// CreateG2Context comes last in declaration order and so holds the final vtable slot of
        /// this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISuperXG2DetectorContext CreateG2Context();
		}
} 
