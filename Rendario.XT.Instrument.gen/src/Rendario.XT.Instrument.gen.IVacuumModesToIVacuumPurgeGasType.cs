/*
 * Declares the COM interop contracts through which managed code reads and drives vacuum devices.
 * Each device kind has an IDispatch-only events interface, whose DispIds identify each
 * notification, and a control interface that clients call. ComVisible(false) delegates copy each
 * event method's parameter list one for one. Three IEnumerable collection interfaces list enum
 * states and offer lookups between names and states. The types keep no managed state, and the
 * runtime's COM interop marshals every call between them and the objects behind them.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;
using Rendario.XT.Common.gen;
namespace Rendario.XT.Instrument.gen
{

#pragma warning disable 1591


	/// <summary>
	/// Dispatch-only, so binding is by DispId and not by declaration order, and each DispId must
	/// equal the one the other side uses. DefaultMember names OnStateChanged, which also holds
	/// DispId 0, so late-bound default access resolves to that one method.
	/// </summary>
	[ComImport, Guid("3864DD82-5B64-43AD-86CC-6B964E067E56"), DefaultMember("OnStateChanged"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IVacuumNeedleValveEvents
	{
		[DispId(0)]
		void OnStateChanged([In] VacuumNeedleValveState State);
		[DispId(1)]
		void OnValueChanged([In] double Value);
		/// <summary>
		/// DispId 100 for the color notification is the same id used by
		/// IVacuumOnOffDeviceEvents.OnColorChanged, so both event interfaces report color under one
		/// id.
		/// </summary>
		[DispId(100)]
		void OnColorChanged([In] VacuumDeviceColor Color);
	}

    /// <summary>
    /// The delegate parameter lists match the event methods exactly, including the [In] markers.
    /// ComVisible(false) keeps the delegates out of any exported type library.
    /// </summary>
    [ComVisible(false)]
    public delegate void IVacuumNeedleValveEvents_OnStateChangedEventHandler ([In] VacuumNeedleValveState State);
    [ComVisible(false)]
    public delegate void IVacuumNeedleValveEvents_OnValueChangedEventHandler ([In] double Value);
    [ComVisible(false)]
    public delegate void IVacuumNeedleValveEvents_OnColorChangedEventHandler ([In] VacuumDeviceColor Color);

	/// <summary>
	/// Based on IUnknown, so calls go through the vtable in declaration order. Moving, adding or
	/// removing a method shifts the slots after it and sends calls to the wrong entry.
	/// FOleAutomation limits parameters to automation-compatible types.
	/// </summary>
	[ComImport, Guid("30FFCB86-52B4-4486-8FC5-7E1C9188B8AE"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IVacuumNeedleValve
	{
		/// <summary>
		/// PreserveSig is not set, so the runtime checks the native HRESULT and raises a failure as
		/// an exception. The void return is why the state comes back only through the out
		/// parameter.
		/// </summary>
		void GetState(out VacuumNeedleValveState pState);
		void GetValue(out double pdValue);
		/// <summary>
		/// The value arrives through the native retval parameter and so becomes the method result.
		/// In the vtable this still has the same HRESULT-plus-pointer shape as GetState.
		/// </summary>
		VacuumDeviceColor GetDeviceColor();
	}


	[ComImport, Guid("D9913880-3AC4-439F-9DA7-6554DE0AA68B"), DefaultMember("OnStateChanged"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IVacuumOnOffDeviceEvents
	{
		[DispId(0)]
		void OnStateChanged([In] VacuumOnOffDeviceState State);
		[DispId(100)]
		void OnColorChanged([In] VacuumDeviceColor Color);
	}

    [ComVisible(false)]
    public delegate void IVacuumOnOffDeviceEvents_OnStateChangedEventHandler ([In] VacuumOnOffDeviceState State);
    [ComVisible(false)]
    public delegate void IVacuumOnOffDeviceEvents_OnColorChangedEventHandler ([In] VacuumDeviceColor Color);

	/// <summary>
	/// The same vtable rule as IVacuumNeedleValve applies. GetState takes the first slot after
	/// IUnknown's three, and GetDeviceColor takes the next.
	/// </summary>
	[ComImport, Guid("BC71BE95-361F-4CA4-AE6F-A62EE04ED892"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IVacuumOnOffDevice
	{
		void GetState(out VacuumOnOffDeviceState pState);
		VacuumDeviceColor GetDeviceColor();
	}


	/// <summary>
	/// Unlike the two device event interfaces above, this one sets no DefaultMember. DispIds 1 to 9
	/// are declared out of numeric order, which does no harm for a dispatch-only interface.
	/// </summary>
	[ComImport, Guid("33C4ABDB-A041-4186-9838-920A6F4EAE78"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IVacuumPLAFamilyEvents
	{
		[DispId(1)]
		void _OnSynchronizedChanged([In] int Value);
		[DispId(4)]
		void OnValueChanged([In] enVacuumPLAFamily State);
		[DispId(5)]
		void OnTargetValueChanged([In] enVacuumPLAFamily State);
		[DispId(9)]
		void OnFinished();
		[DispId(2)]
		void OnControllableChanged([In] bool Value);
		[DispId(3)]
		void OnAbortableChanged([In] bool Value);
		[DispId(6)]
		void OnStateAllowedChanged([In] enVacuumPLAFamily State);
		[DispId(7)]
		void OnStateDisallowedChanged([In] enVacuumPLAFamily State);
		/// <summary>
		/// MarshalAs(UnmanagedType.Error) passes the int as an HRESULT. For example, E_FAIL arrives
		/// as -2147467259 because its high failure bit makes the value negative.
		/// </summary>
		[DispId(8)]
		void OnError([In, MarshalAs(UnmanagedType.Error)] int Error);
	}

    /// <summary>
    /// Each event method gets one delegate. The leading underscore of _OnSynchronizedChanged
    /// produces the double underscore in this type name.
    /// </summary>
    [ComVisible(false)]
    public delegate void IVacuumPLAFamilyEvents__OnSynchronizedChangedEventHandler ([In] int Value);
    [ComVisible(false)]
    public delegate void IVacuumPLAFamilyEvents_OnValueChangedEventHandler ([In] enVacuumPLAFamily State);
    [ComVisible(false)]
    public delegate void IVacuumPLAFamilyEvents_OnTargetValueChangedEventHandler ([In] enVacuumPLAFamily State);
    [ComVisible(false)]
    public delegate void IVacuumPLAFamilyEvents_OnFinishedEventHandler ();
    [ComVisible(false)]
    public delegate void IVacuumPLAFamilyEvents_OnControllableChangedEventHandler ([In] bool Value);
    [ComVisible(false)]
    public delegate void IVacuumPLAFamilyEvents_OnAbortableChangedEventHandler ([In] bool Value);
    [ComVisible(false)]
    public delegate void IVacuumPLAFamilyEvents_OnStateAllowedChangedEventHandler ([In] enVacuumPLAFamily State);
    [ComVisible(false)]
    public delegate void IVacuumPLAFamilyEvents_OnStateDisallowedChangedEventHandler ([In] enVacuumPLAFamily State);
    [ComVisible(false)]
    public delegate void IVacuumPLAFamilyEvents_OnErrorEventHandler ([In, MarshalAs(UnmanagedType.Error)] int Error);

	/// <summary>
	/// A dual interface is reachable both through its vtable and by DispId, so the method order and
	/// DispId 1 must both match the server.
	/// </summary>
	[ComImport, Guid("24CC2F58-B7AF-4234-A03B-7A7C8585CC83"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IVacuumPLAFamily
	{
		/// <summary>
		/// CallType is optional. A caller who omits it passes enCallTypeSynchronous, so
		/// SetTargetValue(s) is the same call as SetTargetValue(s,
		/// enCallType.enCallTypeSynchronous).
		/// </summary>
		[DispId(1)]
		void SetTargetValue([In] enVacuumPLAFamily State, [In, Optional, DefaultParameterValue(Rendario.XT.Common.gen.enCallType.enCallTypeSynchronous)] Rendario.XT.Common.gen.enCallType CallType);
	}


	/// <summary>
	/// Has the same member set and DispIds as IVacuumPLAFamilyEvents, with enVacuumPLAType in place
	/// of enVacuumPLAFamily.
	/// </summary>
	[ComImport, Guid("7D347A32-7D2F-474B-BA73-9709F3E15A0A"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IVacuumPLATypeEvents
	{
		[DispId(1)]
		void _OnSynchronizedChanged([In] int Value);
		[DispId(4)]
		void OnValueChanged([In] enVacuumPLAType State);
		[DispId(5)]
		void OnTargetValueChanged([In] enVacuumPLAType State);
		[DispId(9)]
		void OnFinished();
		[DispId(2)]
		void OnControllableChanged([In] bool Value);
		[DispId(3)]
		void OnAbortableChanged([In] bool Value);
		[DispId(6)]
		void OnStateAllowedChanged([In] enVacuumPLAType State);
		[DispId(7)]
		void OnStateDisallowedChanged([In] enVacuumPLAType State);
		/// <summary>
		/// Uses the same HRESULT marshalling as OnError in IVacuumPLAFamilyEvents.
		/// </summary>
		[DispId(8)]
		void OnError([In, MarshalAs(UnmanagedType.Error)] int Error);
	}

    [ComVisible(false)]
    public delegate void IVacuumPLATypeEvents__OnSynchronizedChangedEventHandler ([In] int Value);
    [ComVisible(false)]
    public delegate void IVacuumPLATypeEvents_OnValueChangedEventHandler ([In] enVacuumPLAType State);
    [ComVisible(false)]
    public delegate void IVacuumPLATypeEvents_OnTargetValueChangedEventHandler ([In] enVacuumPLAType State);
    [ComVisible(false)]
    public delegate void IVacuumPLATypeEvents_OnFinishedEventHandler ();
    [ComVisible(false)]
    public delegate void IVacuumPLATypeEvents_OnControllableChangedEventHandler ([In] bool Value);
    [ComVisible(false)]
    public delegate void IVacuumPLATypeEvents_OnAbortableChangedEventHandler ([In] bool Value);
    [ComVisible(false)]
    public delegate void IVacuumPLATypeEvents_OnStateAllowedChangedEventHandler ([In] enVacuumPLAType State);
    [ComVisible(false)]
    public delegate void IVacuumPLATypeEvents_OnStateDisallowedChangedEventHandler ([In] enVacuumPLAType State);
    [ComVisible(false)]
    public delegate void IVacuumPLATypeEvents_OnErrorEventHandler ([In, MarshalAs(UnmanagedType.Error)] int Error);

	/// <summary>
	/// Dual, as with IVacuumPLAFamily, so both vtable order and DispId 1 are binding.
	/// </summary>
	[ComImport, Guid("D0473DCA-5D7F-4AE9-8EB8-05B61656CF75"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IVacuumPLAType
	{
		/// <summary>
		/// An omitted CallType defaults to enCallTypeSynchronous, as in
		/// IVacuumPLAFamily.SetTargetValue.
		/// </summary>
		[DispId(1)]
		void SetTargetValue([In] enVacuumPLAType State, [In, Optional, DefaultParameterValue(Rendario.XT.Common.gen.enCallType.enCallTypeSynchronous)] Rendario.XT.Common.gen.enCallType CallType);
	}


	/// <summary>
	/// A third copy of the same event layout and DispIds, typed by enVacuumPurgeGasType.
	/// </summary>
	[ComImport, Guid("271FE048-D9EA-43FD-A70F-B61FCA797CC1"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IVacuumPurgeGasTypeEvents
	{
		[DispId(1)]
		void _OnSynchronizedChanged([In] int Value);
		[DispId(4)]
		void OnValueChanged([In] enVacuumPurgeGasType State);
		[DispId(5)]
		void OnTargetValueChanged([In] enVacuumPurgeGasType State);
		[DispId(9)]
		void OnFinished();
		[DispId(2)]
		void OnControllableChanged([In] bool Value);
		[DispId(3)]
		void OnAbortableChanged([In] bool Value);
		[DispId(6)]
		void OnStateAllowedChanged([In] enVacuumPurgeGasType State);
		[DispId(7)]
		void OnStateDisallowedChanged([In] enVacuumPurgeGasType State);
		[DispId(8)]
		void OnError([In, MarshalAs(UnmanagedType.Error)] int Error);
	}

    [ComVisible(false)]
    public delegate void IVacuumPurgeGasTypeEvents__OnSynchronizedChangedEventHandler ([In] int Value);
    [ComVisible(false)]
    public delegate void IVacuumPurgeGasTypeEvents_OnValueChangedEventHandler ([In] enVacuumPurgeGasType State);
    [ComVisible(false)]
    public delegate void IVacuumPurgeGasTypeEvents_OnTargetValueChangedEventHandler ([In] enVacuumPurgeGasType State);
    [ComVisible(false)]
    public delegate void IVacuumPurgeGasTypeEvents_OnFinishedEventHandler ();
    [ComVisible(false)]
    public delegate void IVacuumPurgeGasTypeEvents_OnControllableChangedEventHandler ([In] bool Value);
    [ComVisible(false)]
    public delegate void IVacuumPurgeGasTypeEvents_OnAbortableChangedEventHandler ([In] bool Value);
    [ComVisible(false)]
    public delegate void IVacuumPurgeGasTypeEvents_OnStateAllowedChangedEventHandler ([In] enVacuumPurgeGasType State);
    [ComVisible(false)]
    public delegate void IVacuumPurgeGasTypeEvents_OnStateDisallowedChangedEventHandler ([In] enVacuumPurgeGasType State);
    [ComVisible(false)]
    public delegate void IVacuumPurgeGasTypeEvents_OnErrorEventHandler ([In, MarshalAs(UnmanagedType.Error)] int Error);

	/// <summary>
	/// Dual, and its single method sits at DispId 1 like the other two SetTargetValue interfaces.
	/// </summary>
	[ComImport, Guid("B60BE52D-6369-4EEF-8569-09D4FA84FAEA"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IVacuumPurgeGasType
	{
		[DispId(1)]
		void SetTargetValue([In] enVacuumPurgeGasType State, [In, Optional, DefaultParameterValue(Rendario.XT.Common.gen.enCallType.enCallTypeSynchronous)] Rendario.XT.Common.gen.enCallType CallType);
	}


    /// <summary>
    /// TypeLibType(4160) is 4096 (FDispatchable) plus 64 (FDual). With no InterfaceType attribute
    /// the runtime treats the interface as dual, so the order of the members below fixes their
    /// vtable slots.
    /// </summary>
    [Guid("FB9B7A06-DD31-4A0C-857C-001E4F7D79B1"), TypeLibType(4160)]
    [ComImport]
    public interface IVacuumModes : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, which is what lets foreach walk the collection through
        /// the inherited IEnumerable.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return:
        MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();

        /// <summary>
        /// DispId 0 makes the indexer the default value member, so late-bound access by index lands
        /// here.
        /// </summary>
        [DispId(0)]
        enVacuumMode this[[In]int Index] {get;}

        /// <summary>
        /// The getter repeats DispId 2 on its accessor so that the dispatch id applies to the get
        /// call itself.
        /// </summary>
        [DispId(2)]
        int Count {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// SpecialName together with the get_ prefix marks a parameterized property getter from the
        /// type library. C# cannot declare such a property, so it appears as a method. Name is
        /// passed as a BSTR.
        /// </summary>
        [SpecialName]
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        enVacuumMode get_StateByName([MarshalAs(UnmanagedType.BStr), In]string Name);

        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        bool get_IsStateMember([In]enVacuumMode State);

        /// <summary>
        /// The BSTR result is converted to a managed string, and the marshaller frees the native
        /// copy.
        /// </summary>
        [SpecialName]
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return:
        MarshalAs(UnmanagedType.BStr)]
        string get_NameByState([In]enVacuumMode State);
    }

    /// <summary>
    /// Same shape, DispIds and type flags as IVacuumModes, holding enVacuumPLAType items. The
    /// attributes on each member are listed in a different order, which has no effect.
    /// </summary>
    [Guid("0AF6ECFC-5D3E-4990-80CC-001940F5F355"), TypeLibType(4160)]
    [ComImport]
    public interface IVacuumPLATypes : System.Collections.IEnumerable
    {
        /// <summary>
        /// The enumerator is wrapped by the same EnumeratorToEnumVariantMarshaler as in
        /// IVacuumModes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return:
        MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();

        [DispId(0)]
        enVacuumPLAType this[[In]int Index] {get;}

        [DispId(2)]
        int Count {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// A string lookup of an enVacuumPLAType, with the name marshalled as a BSTR.
        /// </summary>
        [DispId(3)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        enVacuumPLAType get_StateByName([MarshalAs(UnmanagedType.BStr), In]string Name);

        [DispId(4)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool get_IsStateMember([In]enVacuumPLAType State);

        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return:
        MarshalAs(UnmanagedType.BStr)]
        string get_NameByState([In]enVacuumPLAType State);
    }

    /// <summary>
    /// Same layout again, holding enVacuumPLAFamily items. The three collection interfaces differ
    /// only in element type and GUID.
    /// </summary>
    [Guid("7B108204-9F00-40A7-9D01-3DECF4CEE9A9"), TypeLibType(4160)]
    [ComImport]
    public interface IVacuumPLAFamilies : System.Collections.IEnumerable
    {
        /// <summary>
        /// The NEWENUM member uses the same custom marshaler, so foreach works here as it does on
        /// the other two collections.
        /// </summary>
        [DispId(-4)]
        [return:
        MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        IEnumerator GetEnumerator();

        [DispId(0)]
        enVacuumPLAFamily this[[In]int Index] {get;}

        [DispId(2)]
        int Count {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Parameterized getter from the type library, keyed by a BSTR name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [SpecialName]
        enVacuumPLAFamily get_StateByName([MarshalAs(UnmanagedType.BStr), In]string Name);

        [SpecialName]
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool get_IsStateMember([In]enVacuumPLAFamily State);

        /// <summary>
        /// The returned BSTR becomes a managed string, as in IVacuumModes.get_NameByState.
        /// </summary>
        [DispId(5)]
        [SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return:
        MarshalAs(UnmanagedType.BStr)]
        string get_NameByState([In]enVacuumPLAFamily State);
    }
#pragma warning restore 1591

}
