/*
 * Declares the managed COM interop view of an energy filter object model: grid mask aperture,
 * magnification and magnification collection interfaces, two notification interfaces and one
 * delegate for each notification method. Every interface is ComImport, so the runtime supplies all
 * member bodies and forwards each call to the native object. The call goes through the vtable slot
 * fixed by declaration order, or by DispId for late-bound callers of the dual interfaces. The
 * interfaces ending in "2" are IUnknown-only twins of the dual ones, and they are the types the
 * notification methods pass as arguments. No state is held here, so correct behaviour depends on
 * member order, DispIds, GUIDs and marshalling attributes matching the native type library
 * exactly.
 */
namespace IOM
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;
    using System.Security.Permissions;

    /// <summary>
    /// Dual interface, since no InterfaceType attribute is given. Its vtable starts after the seven
    /// IUnknown and IDispatch methods. The first three members repeat those of
    /// IEnergyFilterAperture because a ComImport interface gets vtable slots only for members it
    /// declares itself. Without them, GridDiameter would take the first slot, the one the native
    /// object uses for Type, so every grid read would call the wrong native method.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("1AC324A0-2AAE-45B9-B783-4753AB99E6FE")]
    public interface IEnergyFilterGridMaskAperture : IEnergyFilterAperture
    {
        /// <summary>
        /// The getter repeats the property's DispId. Both must equal the type library's identifier,
        /// because a late-bound IDispatch call sends only this number, and a wrong value invokes
        /// another member or fails.
        /// </summary>
        [DispId(0x60020000)]
        Guid Type { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000)] get; }
        /// <summary>
        /// BStr marshalling makes the runtime copy the returned BSTR into a managed string and
        /// release the native buffer, so callers never own native memory here.
        /// </summary>
        [DispId(0x60020001)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020001)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x60020002)]
        double Diameter { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020002)] get; }
        /// <summary>
        /// The grid-specific members use DispIds with the 0x6003 high word, while the repeated base
        /// members use 0x6002, so the two groups sit in separate ranges.
        /// </summary>
        [DispId(0x60030000)]
        double GridDiameter { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030000)] get; }
        /// <summary>
        /// Pitch is returned as a COM interface pointer to a Size2DFloat object rather than a value
        /// struct. Size likewise returns a Size2DInt object, so reading their fields makes further
        /// calls on those wrapped objects.
        /// </summary>
        [DispId(0x60030001)]
        Rendario.Common.gen.Size2DFloat Pitch { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030001)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60030002)]
        Rendario.Common.gen.Size2DInt Size { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60030002)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// IUnknown-only counterpart of the dual interface above. Its vtable begins right after
    /// QueryInterface, AddRef and Release, and IDispatch is not part of it. Calls are therefore
    /// bound purely by slot order, and the DispIds here are carried only as metadata. The repeated
    /// base members again fill the first three slots, mirroring IEnergyFilterAperture2.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("35BC93C3-CE93-419C-8488-E813BFC837D8"), TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    public interface IEnergyFilterGridMaskAperture2 : IEnergyFilterAperture2
    {
        [DispId(0x60010000)]
        Guid Type { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x60010001)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x60010002)]
        double Diameter { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        /// <summary>
        /// GridDiameter must stay the fourth declared member, after Diameter, to keep its slot. Its
        /// DispId 0x60020000 equals the one Type has in the dual interface, which causes no clash
        /// because this interface is not dispatched by DispId.
        /// </summary>
        [DispId(0x60020000)]
        double GridDiameter { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(0x60020001)]
        Rendario.Common.gen.Size2DFloat Pitch { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x60020002)]
        Rendario.Common.gen.Size2DInt Size { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// Every method is a void notification carrying one new value. A managed class implementing
    /// this interface receives the calls through fifteen vtable slots after IUnknown, in exactly
    /// the order shown, so inserting or moving a method misroutes every later notification.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("8916B8EA-30A1-436A-ADA0-D4655D5AA550")]
    public interface IEnergyFilterEvents3
    {
        /// <summary>
        /// PreserveSig keeps the signature as written, so the native slot returns void. Without it,
        /// the slot would be expected to return an HRESULT that the runtime maps to exceptions.
        /// With no MarshalAs, the bool crosses as a 2-byte VARIANT_BOOL, the COM interop default,
        /// where true is -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void IsAvailableChanged([In] bool IsAvailable);
        /// <summary>
        /// ComAliasName only records the enum's type library name; the value itself crosses as its
        /// underlying integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ModeChanged([In, ComAliasName("IOM.EnergyFilterMode")] EnergyFilterMode EnergyFilterMode);
        /// <summary>
        /// The argument is typed as IEnergyFilterAperture2. A handler that needs grid fields can
        /// cast it to IEnergyFilterGridMaskAperture2, which issues a QueryInterface that succeeds
        /// only when the native object implements that interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ApertureChanged([In, MarshalAs(UnmanagedType.Interface)] IEnergyFilterAperture2 pIEnergyFilterAperture);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DispersionChanged([In, MarshalAs(UnmanagedType.Interface)] IEnergyFilterDispersion2 pIEnergyFilterDispersion);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ActiveDriftTubeSettingChanged([In, MarshalAs(UnmanagedType.Interface)] EnergyFilterDriftTubeSetting2 pIEnergyFilterDriftTubeSetting);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SupportedDispersionsChanged([In, MarshalAs(UnmanagedType.Interface)] IEnergyFilterDispersionCollection2 pIEnergyFilterDispersionCollection);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void IlluminateDetectorUniformlyChanged([In] bool IlluminateDetectorUniformlyChanged);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SupportsIlluminateDetectorUniformlyChanged([In] bool SupportsIlluminateDetectorUniformly);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PrismEnergyShiftChanged([In] double Value);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void HighTensionEnergyShiftChanged([In] double Value);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SupportedMagnificationsChanged([In, MarshalAs(UnmanagedType.Interface)] IEnergyFilterMagnificationCollection2 pICollection);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MagnificationChanged([In, MarshalAs(UnmanagedType.Interface)] IEnergyFilterMagnification2 pIMagnification);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void HighTensionEnergyShiftIsAvailableChanged([In] bool IsAvailable);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void HighTensionEnergyShiftSettled([In] double energyShift);
        /// <summary>
        /// The incoming SAFEARRAY of VT_I4 elements is converted into a managed EnergyFilterMode
        /// array. Each 32-bit element becomes the enum value with that integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SupportedModesChanged([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] EnergyFilterMode[] energyFilterModeCollection);
    }
    /// <summary>
    /// The delegate mirrors the ActiveDriftTubeSettingChanged method parameter for parameter,
    /// marshalling attributes included. ComVisible(false) keeps it out of any type library exported
    /// from this assembly.
    /// </summary>
    [ComVisible(false)]
    public delegate void IEnergyFilterEvents3_ActiveDriftTubeSettingChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] EnergyFilterDriftTubeSetting2 pIEnergyFilterDriftTubeSetting);

    [ComVisible(false)]
    public delegate void IEnergyFilterEvents3_ApertureChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] IEnergyFilterAperture2 pIEnergyFilterAperture);

    [ComVisible(false)]
    public delegate void IEnergyFilterEvents3_DispersionChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] IEnergyFilterDispersion2 pIEnergyFilterDispersion);

    /// <summary>
    /// Each delegate in this group copies one IEnergyFilterEvents3 method's signature, and its name
    /// prefix records that interface. So it is a distinct type from the same-named
    /// IEnergyFilterEvents4 delegate, even when the signatures are identical.
    /// </summary>
    [ComVisible(false)]
    public delegate void IEnergyFilterEvents3_HighTensionEnergyShiftChangedEventHandler([In] double Value);

    [ComVisible(false)]
    public delegate void IEnergyFilterEvents3_HighTensionEnergyShiftIsAvailableChangedEventHandler([In] bool IsAvailable);

    [ComVisible(false)]
    public delegate void IEnergyFilterEvents3_HighTensionEnergyShiftSettledEventHandler([In] double energyShift);

    [ComVisible(false)]
    public delegate void IEnergyFilterEvents3_IlluminateDetectorUniformlyChangedEventHandler([In] bool IlluminateDetectorUniformlyChanged);

    [ComVisible(false)]
    public delegate void IEnergyFilterEvents3_IsAvailableChangedEventHandler([In] bool IsAvailable);

    [ComVisible(false)]
    public delegate void IEnergyFilterEvents3_MagnificationChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] IEnergyFilterMagnification2 pIMagnification);

    [ComVisible(false)]
    public delegate void IEnergyFilterEvents3_ModeChangedEventHandler([In, ComAliasName("IOM.EnergyFilterMode")] EnergyFilterMode EnergyFilterMode);

    [ComVisible(false)]
    public delegate void IEnergyFilterEvents3_PrismEnergyShiftChangedEventHandler([In] double Value);

    [ComVisible(false)]
    public delegate void IEnergyFilterEvents3_SupportedDispersionsChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] IEnergyFilterDispersionCollection2 pIEnergyFilterDispersionCollection);

    [ComVisible(false)]
    public delegate void IEnergyFilterEvents3_SupportedMagnificationsChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] IEnergyFilterMagnificationCollection2 pICollection);

    /// <summary>
    /// Keeps the SafeArray VT_I4 attribute, so the delegate's parameter is declared exactly like
    /// the sink method's array.
    /// </summary>
    [ComVisible(false)]
    public delegate void IEnergyFilterEvents3_SupportedModesChangedEventHandler([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] EnergyFilterMode[] energyFilterModeCollection);

    [ComVisible(false)]
    public delegate void IEnergyFilterEvents3_SupportsIlluminateDetectorUniformlyChangedEventHandler([In] bool SupportsIlluminateDetectorUniformly);

    /// <summary>
    /// Holds the same methods as IEnergyFilterEvents3 under a different GUID, with
    /// OpticsStateChanged inserted as the second method. Every method from ModeChanged onward
    /// therefore sits one slot later. For example, SupportedModesChanged is vtable slot 17 (three
    /// IUnknown slots plus index 14) in IEnergyFilterEvents3 and slot 18 here. A sink built for one
    /// interface cannot stand in for the other.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("5D52CEFC-083F-488C-BFD4-CCB8045BDE99")]
    public interface IEnergyFilterEvents4
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void IsAvailableChanged([In] bool IsAvailable);
        /// <summary>
        /// The new state arrives as a FilterOpticsState enum. ComAliasName names its type library
        /// type, and the value crosses as an integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OpticsStateChanged([In, ComAliasName("IOM.FilterOpticsState")] FilterOpticsState newState);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ModeChanged([In, ComAliasName("IOM.EnergyFilterMode")] EnergyFilterMode EnergyFilterMode);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ApertureChanged([In, MarshalAs(UnmanagedType.Interface)] IEnergyFilterAperture2 pIEnergyFilterAperture);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DispersionChanged([In, MarshalAs(UnmanagedType.Interface)] IEnergyFilterDispersion2 pIEnergyFilterDispersion);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ActiveDriftTubeSettingChanged([In, MarshalAs(UnmanagedType.Interface)] EnergyFilterDriftTubeSetting2 pIEnergyFilterDriftTubeSetting);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SupportedDispersionsChanged([In, MarshalAs(UnmanagedType.Interface)] IEnergyFilterDispersionCollection2 pIEnergyFilterDispersionCollection);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void IlluminateDetectorUniformlyChanged([In] bool IlluminateDetectorUniformlyChanged);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SupportsIlluminateDetectorUniformlyChanged([In] bool SupportsIlluminateDetectorUniformly);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void PrismEnergyShiftChanged([In] double Value);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void HighTensionEnergyShiftChanged([In] double Value);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SupportedMagnificationsChanged([In, MarshalAs(UnmanagedType.Interface)] IEnergyFilterMagnificationCollection2 pICollection);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void MagnificationChanged([In, MarshalAs(UnmanagedType.Interface)] IEnergyFilterMagnification2 pIMagnification);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void HighTensionEnergyShiftIsAvailableChanged([In] bool IsAvailable);
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void HighTensionEnergyShiftSettled([In] double energyShift);
        /// <summary>
        /// Last of the sixteen methods. New slots can only follow it without moving existing ones.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SupportedModesChanged([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] EnergyFilterMode[] energyFilterModeCollection);
    }
    /// <summary>
    /// The IEnergyFilterEvents4 delegates repeat the IEnergyFilterEvents3 set one for one under the
    /// IEnergyFilterEvents4 prefix, with OpticsStateChanged added.
    /// </summary>
    [ComVisible(false)]
    public delegate void IEnergyFilterEvents4_ActiveDriftTubeSettingChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] EnergyFilterDriftTubeSetting2 pIEnergyFilterDriftTubeSetting);

    [ComVisible(false)]
    public delegate void IEnergyFilterEvents4_ApertureChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] IEnergyFilterAperture2 pIEnergyFilterAperture);

    [ComVisible(false)]
    public delegate void IEnergyFilterEvents4_DispersionChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] IEnergyFilterDispersion2 pIEnergyFilterDispersion);

    [ComVisible(false)]
    public delegate void IEnergyFilterEvents4_HighTensionEnergyShiftChangedEventHandler([In] double Value);

    [ComVisible(false)]
    public delegate void IEnergyFilterEvents4_HighTensionEnergyShiftIsAvailableChangedEventHandler([In] bool IsAvailable);

    [ComVisible(false)]
    public delegate void IEnergyFilterEvents4_HighTensionEnergyShiftSettledEventHandler([In] double energyShift);

    [ComVisible(false)]
    public delegate void IEnergyFilterEvents4_IlluminateDetectorUniformlyChangedEventHandler([In] bool IlluminateDetectorUniformlyChanged);

    [ComVisible(false)]
    public delegate void IEnergyFilterEvents4_IsAvailableChangedEventHandler([In] bool IsAvailable);

    [ComVisible(false)]
    public delegate void IEnergyFilterEvents4_MagnificationChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] IEnergyFilterMagnification2 pIMagnification);

    [ComVisible(false)]
    public delegate void IEnergyFilterEvents4_ModeChangedEventHandler([In, ComAliasName("IOM.EnergyFilterMode")] EnergyFilterMode EnergyFilterMode);

    /// <summary>
    /// The only delegate with no IEnergyFilterEvents3 counterpart. It matches the inserted
    /// OpticsStateChanged slot.
    /// </summary>
    [ComVisible(false)]
    public delegate void IEnergyFilterEvents4_OpticsStateChangedEventHandler([In, ComAliasName("IOM.FilterOpticsState")] FilterOpticsState newState);

    [ComVisible(false)]
    public delegate void IEnergyFilterEvents4_PrismEnergyShiftChangedEventHandler([In] double Value);

    [ComVisible(false)]
    public delegate void IEnergyFilterEvents4_SupportedDispersionsChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] IEnergyFilterDispersionCollection2 pIEnergyFilterDispersionCollection);

    [ComVisible(false)]
    public delegate void IEnergyFilterEvents4_SupportedMagnificationsChangedEventHandler([In, MarshalAs(UnmanagedType.Interface)] IEnergyFilterMagnificationCollection2 pICollection);

    [ComVisible(false)]
    public delegate void IEnergyFilterEvents4_SupportedModesChangedEventHandler([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)] EnergyFilterMode[] energyFilterModeCollection);

    [ComVisible(false)]
    public delegate void IEnergyFilterEvents4_SupportsIlluminateDetectorUniformlyChangedEventHandler([In] bool SupportsIlluminateDetectorUniformly);

    /// <summary>
    /// Dual interface for one magnification entry, exposing a display name and a numeric value,
    /// both read-only. Name occupies the first slot after IDispatch and Value the second.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("5F428A20-E313-4307-931F-68BE422CFFD9")]
    public interface IEnergyFilterMagnification
    {
        [DispId(0x60020000)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020000)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Value is a plain double returned directly, with no marshalling conversion.
        /// </summary>
        [DispId(0x60020001)]
        double Value { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x60020001)] get; }
    }

    /// <summary>
    /// IUnknown-only twin of IEnergyFilterMagnification with its own GUID. It is the type
    /// MagnificationChanged passes to notification sinks. Calls go by slot, with Name first and
    /// Value second.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("E3AA72EB-0006-4392-B0F0-BD9F8ACF6A61")]
    public interface IEnergyFilterMagnification2
    {
        [DispId(0x60010000)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        [DispId(0x60010001)]
        double Value { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
    }

    /// <summary>
    /// Dual collection interface whose three members take slots in the order GetEnumerator,
    /// indexer, Count. Deriving from IEnumerable lets managed code iterate it with foreach.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("D0AB4274-BA83-4FE7-A013-9F1F81723274")]
    public interface IEnergyFilterMagnificationCollection : IEnumerable
    {
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM, the standard COM identifier for an enumerator. The native
        /// method returns an IEnumVARIANT, which EnumeratorToEnumVariantMarshaler wraps as an
        /// IEnumerator, so foreach yields each element as an object. The new modifier binds this
        /// declaration to the COM slot in place of IEnumerable.GetEnumerator. The marshaler is
        /// located by its assembly-qualified name, so that text must resolve at runtime.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        /// <summary>
        /// DispId 0 is DISPID_VALUE, which makes the indexer the default member for late-bound
        /// callers. It returns the dual IEnergyFilterMagnification, not the "2" interface, and the
        /// native collection decides which index values are valid.
        /// </summary>
        [DispId(0)]
        IEnergyFilterMagnification this[int index] { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// Count is read from the native collection on every access, so it reflects the collection
        /// at the moment of the call.
        /// </summary>
        [DispId(1)]
        int Count { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)] get; }
    }
}
