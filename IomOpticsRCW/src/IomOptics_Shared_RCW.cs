/*
 * Declares managed views of COM interfaces for electron-optics control: deflector identity, column
 * operating modes, deflector alignment coordinates and condenser stigmator factors. No member has
 * a body. Each getter and setter is a runtime-supplied stub that forwards to the matching method
 * of the COM object's interface, passing enums as their integer values and the Rendario coordinate
 * and matrix types as interface pointers. No member uses PreserveSig, so a failing HRESULT from
 * the COM side becomes a managed exception. The condenser deflector interfaces redeclare members
 * such as Id and Tilt with new so that those members appear in each interface's own layout.
 */
namespace IomOpticsRCW
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// InterfaceType value 1 is ComInterfaceType.InterfaceIsIUnknown, so calls bind through the
    /// vtable in declaration order and not through IDispatch. The DispId attributes stay as
    /// type-library metadata and do not choose which method runs. The Guid is the interface ID the
    /// runtime requests when an object is cast to IDcDeflector.
    /// </summary>
    [ComImport()]
    [Guid("03E7B6D7-55AC-46B6-9ECB-6E96AEB0F96D")]
    [TypeLibType(((short)(TypeLibTypeFlags.FOleAutomation)))]
    [InterfaceType(((short)(1)))]
    public interface IDcDeflector : IDeflector
    {
        /// <summary>
        /// The value crosses the boundary as the enum's underlying integer. If the COM object
        /// returns a number that matches no enDeflector member, the property still yields that
        /// number cast to enDeflector and does not throw.
        /// </summary>
        [DispId(0x60010000)]
        [ComAliasName("IomOpticsRCW.enDeflector")]
        enDeflector Id
        {
            // InternalCall with MethodCodeType.Runtime marks the getter as having no managed body;
            // the runtime turns it into a COM call that returns an HRESULT and delivers the value
            // through an out pointer.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: ComAliasName("IomOpticsRCW.enDeflector")]
            get;
        }
    }

    /// <summary>
    /// Holds fourteen read/write mode properties with no base interface besides IUnknown, which
    /// gives twenty-eight methods after QueryInterface, AddRef and Release. Each getter comes
    /// before its setter. For example, the ColumnOperatingMode getter is the first method after
    /// Release, its setter the second, and the DarkFieldMode getter the third.
    /// </summary>
    [ComImport()]
    [Guid("F3C271C4-CEB7-47A1-B438-968D3FBCAE79")]
    [TypeLibType(((short)(TypeLibTypeFlags.FOleAutomation)))]
    [InterfaceType(((short)(1)))]
    public interface IColumnMode3
    {
        /// <summary>
        /// Every assignment to a mode property is its own COM call. Setting ProbeMode and then
        /// IlluminationMode sends two separate calls in that order, and this interface does not
        /// group them into one step.
        /// </summary>
        [DispId(0x60010000)]
        [ComAliasName("IomOpticsRCW.enColumnOperatingMode")]
        enColumnOperatingMode ColumnOperatingMode
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: ComAliasName("IomOpticsRCW.enColumnOperatingMode")]
            get;
            // In() marks the setter argument as input only. The enum travels by value as its
            // integer, so nothing is copied back to the caller after the call.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: ComAliasName("IomOpticsRCW.enColumnOperatingMode")]
            set;
        }

        /// <summary>
        /// Here ComAliasName is listed before DispId, the reverse of the neighbouring properties.
        /// The order of attributes does not matter; only the order in which members are declared
        /// sets the vtable slots.
        /// </summary>
        [ComAliasName("IomOpticsRCW.enDarkFieldMode")]
        [DispId(0x60010002)]
        enDarkFieldMode DarkFieldMode
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: ComAliasName("IomOpticsRCW.enDarkFieldMode")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: ComAliasName("IomOpticsRCW.enDarkFieldMode")]
            set;
        }

        [DispId(0x60010004)]
        [ComAliasName("IomOpticsRCW.enObjectiveMode")]
        enObjectiveMode ObjectiveMode
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: ComAliasName("IomOpticsRCW.enObjectiveMode")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: ComAliasName("IomOpticsRCW.enObjectiveMode")]
            set;
        }

        [DispId(0x60010006)]
        [ComAliasName("IomOpticsRCW.enProjectorMode")]
        enProjectorMode ProjectorMode
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: ComAliasName("IomOpticsRCW.enProjectorMode")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: ComAliasName("IomOpticsRCW.enProjectorMode")]
            set;
        }

        [DispId(0x60010008)]
        [ComAliasName("IomOpticsRCW.enProbeMode")]
        enProbeMode ProbeMode
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: ComAliasName("IomOpticsRCW.enProbeMode")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: ComAliasName("IomOpticsRCW.enProbeMode")]
            set;
        }

        [DispId(0x6001000a)]
        [ComAliasName("IomOpticsRCW.enEftemMode")]
        enEftemMode EftemMode
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: ComAliasName("IomOpticsRCW.enEftemMode")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: ComAliasName("IomOpticsRCW.enEftemMode")]
            set;
        }

        /// <summary>
        /// Like the other mode properties, the getter reads and the setter writes one enum value
        /// through its own pair of vtable slots.
        /// </summary>
        [DispId(0x6001000c)]
        [ComAliasName("IomOpticsRCW.enIlluminationMode_e")]
        enIlluminationMode_e IlluminationMode
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: ComAliasName("IomOpticsRCW.enIlluminationMode_e")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: ComAliasName("IomOpticsRCW.enIlluminationMode_e")]
            set;
        }

        [DispId(0x6001000e)]
        [ComAliasName("IomOpticsRCW.enIlluminationProbeSubMode")]
        enIlluminationProbeSubMode IlluminationProbeSubMode
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: ComAliasName("IomOpticsRCW.enIlluminationProbeSubMode")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: ComAliasName("IomOpticsRCW.enIlluminationProbeSubMode")]
            set;
        }

        [DispId(0x60010010)]
        [ComAliasName("IomOpticsRCW.enMonochromatorMode")]
        enMonochromatorMode MonochromatorMode
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: ComAliasName("IomOpticsRCW.enMonochromatorMode")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: ComAliasName("IomOpticsRCW.enMonochromatorMode")]
            set;
        }

        [DispId(0x60010012)]
        [ComAliasName("IomOpticsRCW.enIlluminationFreeSubMode")]
        enIlluminationFreeSubMode IlluminationFreeSubMode
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: ComAliasName("IomOpticsRCW.enIlluminationFreeSubMode")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: ComAliasName("IomOpticsRCW.enIlluminationFreeSubMode")]
            set;
        }

        [ComAliasName("IomOpticsRCW.enZoomMode")]
        [DispId(0x60010014)]
        enZoomMode ZoomMode
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: ComAliasName("IomOpticsRCW.enZoomMode")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: ComAliasName("IomOpticsRCW.enZoomMode")]
            set;
        }

        [DispId(0x60010016)]
        [ComAliasName("IomOpticsRCW.enHolographyMode")]
        enHolographyMode HolographyMode
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: ComAliasName("IomOpticsRCW.enHolographyMode")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: ComAliasName("IomOpticsRCW.enHolographyMode")]
            set;
        }

        [DispId(0x60010018)]
        [ComAliasName("IomOpticsRCW.enXLMode")]
        enXLMode XLMode
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: ComAliasName("IomOpticsRCW.enXLMode")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: ComAliasName("IomOpticsRCW.enXLMode")]
            set;
        }

        /// <summary>
        /// FreeOfeControlMode fills the last two slots of IColumnMode3. Appending new members after
        /// it keeps every earlier slot where it is. Inserting or reordering members above it would
        /// shift later calls onto the wrong COM methods.
        /// </summary>
        [ComAliasName("IomOpticsRCW.enFreeOfeControlMode")]
        [DispId(0x6001001a)]
        enFreeOfeControlMode FreeOfeControlMode
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: ComAliasName("IomOpticsRCW.enFreeOfeControlMode")]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: ComAliasName("IomOpticsRCW.enFreeOfeControlMode")]
            set;
        }
    }

    /// <summary>
    /// Groups five read/write coordinate properties: tilt, shift, their pivot points and a lower
    /// correction. Each property is a getter followed by a setter, so the interface has ten methods
    /// after the IUnknown methods, in the order declared here.
    /// </summary>
    [ComImport()]
    [Guid("8ED2AC5A-3C97-404C-8769-29F3F449507A")]
    [TypeLibType(((short)(TypeLibTypeFlags.FOleAutomation)))]
    [InterfaceType(((short)(1)))]
    public interface IDcDeflectorAlignments
    {
        [DispIdAttribute(0x60010000)]
        Rendario.Common.gen.CoordinateFloat Tilt { 
            // MarshalAs(UnmanagedType.Interface) on the return wraps the pointer the COM object
            // hands back in a runtime callable wrapper. A null pointer from the COM side arrives
            // as null.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get; 

            // The setter passes its argument to the COM object as an interface pointer. Passing
            // null sends a null pointer.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispIdAttribute(0x60010002)]
        Rendario.Common.gen.CoordinateFloat Shift
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispIdAttribute(0x60010004)]
        Rendario.Common.gen.CoordinateFloat TiltPivotPoint
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispIdAttribute(0x60010006)]
        Rendario.Common.gen.CoordinateFloat ShiftPivotPoint
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Putting return: MarshalAs before MethodImpl on this getter has no effect on marshalling;
        /// it behaves the same as the other getters.
        /// </summary>
        [DispIdAttribute(0x60010008)]
        Rendario.Common.gen.CoordinateFloat LowerCorrection
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
    }

    /// <summary>
    /// Extends IDcDeflector and repeats Id with new, using the same DispId and alias, so Id is part
    /// of this interface's own method layout ahead of Alignments. Casting an object to this
    /// interface asks the COM object for this Guid.
    /// </summary>
    [ComImport()]
    [Guid("2FF5D37F-880B-42F9-93B9-9D6B4EA5EA93")]
    [TypeLibType(((short)(TypeLibTypeFlags.FOleAutomation)))]
    [InterfaceType(((short)(1)))]
    public interface ICondenserDcDeflector : IDcDeflector
    {
        /// <summary>
        /// Id is repeated here so that its getter takes the first slot of this interface's declared
        /// layout. Removing it would move Alignments into that slot.
        /// </summary>
        [DispId(0x60010000)]
        [ComAliasName("IomOpticsRCW.enDeflector")]
        new enDeflector Id
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: ComAliasName("IomOpticsRCW.enDeflector")]
            get;
        }

        /// <summary>
        /// Alignments is typed as ICondenserDcDeflectorAlignments, so callers can use the returned
        /// wrapper's tilt, shift and offset properties without a cast.
        /// </summary>
        [DispId(0x60030000)]
        ICondenserDcDeflectorAlignments Alignments
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// Has the same member layout as ICondenserDcDeflector but a different Guid. The runtime asks
    /// for this interface separately, and Alignments comes back untyped.
    /// </summary>
    [ComImport()]
    [Guid("FF07A293-9F01-4EA1-9779-87A820F69131")]
    [TypeLibType(((short)(TypeLibTypeFlags.FOleAutomation)))]
    [InterfaceType(((short)(1)))]
    public interface ICondenserDcDeflector2 : IDcDeflector
    {
        [DispId(0x60010000)]
        [ComAliasName("IomOpticsRCW.enDeflector")]
        new enDeflector Id
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: ComAliasName("IomOpticsRCW.enDeflector")]
            get;
        }

        /// <summary>
        /// Alignments is returned as a plain IUnknown object. Callers cast it to the alignment
        /// interface they need, such as ICondenserDcDeflectorAlignments2. The cast triggers
        /// QueryInterface and throws InvalidCastException if the object does not support the
        /// requested interface.
        /// </summary>
        [DispId(0x60030000)]
        object Alignments
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }
    }

    /// <summary>
    /// Repeats the five coordinate properties with new, then adds ShiftWobbler and TiltOffset. That
    /// gives thirteen methods after IUnknown: ten tilt, shift, pivot and lower-correction
    /// accessors, then the ShiftWobbler getter, then the TiltOffset getter and setter.
    /// </summary>
    [ComImport()]
    [Guid("B5E4C7FF-DC35-401B-820C-9F56C329D357")]
    [TypeLibType(((short)(TypeLibTypeFlags.FOleAutomation)))]
    [InterfaceType(((short)(1)))]
    public interface ICondenserDcDeflectorAlignments2 : IDcDeflectorAlignments2
    {
        /// <summary>
        /// Tilt keeps the same DispId used in IDcDeflectorAlignments, so type-library clients that
        /// bind by DispId reach it under the same id.
        /// </summary>
        [DispId(0x60010000)]
        new Rendario.Common.gen.CoordinateFloat Tilt
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(0x60010002)]
        new Rendario.Common.gen.CoordinateFloat Shift
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(0x60010004)]
        new Rendario.Common.gen.CoordinateFloat TiltPivotPoint
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(0x60010006)]
        new Rendario.Common.gen.CoordinateFloat ShiftPivotPoint
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(0x60010008)]
        new Rendario.Common.gen.CoordinateFloat LowerCorrection
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// ShiftWobbler is read-only and returns an untyped IUnknown, which callers must cast
        /// before use. It sits between LowerCorrection and TiltOffset, so moving it would shift
        /// both TiltOffset slots.
        /// </summary>
        [DispId(0x6001000a)]
        object ShiftWobbler
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.IUnknown)]
            get;
        }

        /// <summary>
        /// TiltOffset is declared directly in the condenser alignment interfaces rather than
        /// repeated from a base. Its DispId therefore differs from the block shared with the
        /// repeated properties.
        /// </summary>
        [DispId(0x60020000)]
        Rendario.Common.gen.CoordinateFloat TiltOffset
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
    }

    /// <summary>
    /// Extends IDcDeflectorAlignments with the same five coordinate properties, repeated with new,
    /// plus TiltOffset. It has no ShiftWobbler, which changes where TiltOffset sits compared with
    /// ICondenserDcDeflectorAlignments2.
    /// </summary>
    [ComImport()]
    [Guid("35639CE3-114F-4CC6-B73C-BBF3D374D54D")]
    [TypeLibType(((short)(TypeLibTypeFlags.FOleAutomation)))]
    [InterfaceType(((short)(1)))]
    public interface ICondenserDcDeflectorAlignments : IDcDeflectorAlignments
    {
        [DispId(0x60010000)]
        new Rendario.Common.gen.CoordinateFloat Tilt
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(0x60010002)]
        new Rendario.Common.gen.CoordinateFloat Shift
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(0x60010004)]
        new Rendario.Common.gen.CoordinateFloat TiltPivotPoint
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(0x60010006)]
        new Rendario.Common.gen.CoordinateFloat ShiftPivotPoint
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        [DispId(0x60010008)]
        new Rendario.Common.gen.CoordinateFloat LowerCorrection
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// In this interface, the TiltOffset getter is the eleventh method after IUnknown and the
        /// setter the twelfth. In ICondenserDcDeflectorAlignments2, the ShiftWobbler getter comes
        /// first, which moves them to twelfth and thirteenth. A wrapper must be cast to the
        /// interface the object actually implements.
        /// </summary>
        [DispId(0x60020000)]
        Rendario.Common.gen.CoordinateFloat TiltOffset
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;

            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
    }

    /// <summary>
    /// Extends IStigmatorAlignments with a support flag and two 2D transformation matrices. Its own
    /// layout has five methods in this order: the flag getter, the DeflectionFactor getter and
    /// setter, then the Deflection3FoldTo2FoldFactor getter and setter.
    /// </summary>
    [ComImport()]
    [Guid("8B1023BA-22E3-4B15-AD86-4FED7ADF8D11")]
    [TypeLibType(((short)(TypeLibTypeFlags.FOleAutomation)))]
    [InterfaceType(((short)(1)))]
    public interface ICondenserStigmator3FoldAlignments : IStigmatorAlignments
    {
        /// <summary>
        /// Has no MarshalAs, so the bool uses the default COM-interop marshalling as a
        /// VARIANT_BOOL. It is read-only; reading it makes one call that only reports a value.
        /// </summary>
        [DispId(0x60010000)]
        bool IsDeflectionFactorSupported
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// The matrix crosses the boundary as an interface pointer in both directions. The getter
        /// wraps the returned pointer in a runtime callable wrapper, and the setter passes the
        /// caller's object with input-only semantics.
        /// </summary>
        [DispId(0x60010001)]
        Rendario.Common.gen.TransformationMatrix2D DeflectionFactor
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Marshalled the same way as DeflectionFactor. Its getter and setter follow
        /// DeflectionFactor's pair, so any member inserted between them would shift both of its
        /// slots.
        /// </summary>
        [DispId(0x60020000)]
        Rendario.Common.gen.TransformationMatrix2D Deflection3FoldTo2FoldFactor
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Interface)]
            set;
        }
    }
}
