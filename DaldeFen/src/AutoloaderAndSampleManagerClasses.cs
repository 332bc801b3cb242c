/*
 * Binds managed classes to COM coclasses for an autoloader, its vacuum controls and several
 * generations of sample manager, so .NET code can create each one by the CLSID in its Guid
 * attribute and call into it. Every member is extern with InternalCall, so no body runs in managed
 * code: the runtime forwards each call through the matching COM interface and marshals the
 * arguments and results. The autoloader exposes its temperature control, vacuum and sample manager
 * as interface-typed properties, and callers reach those objects through them. Each class also
 * names an event source interface in ComSourceInterfaces, so managed handlers can subscribe to
 * notifications raised on the COM side.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using RenleFen;
namespace DaldeFen
{
	[ComImport]
	[Guid("5B8455FD-6603-49AF-B471-4B81EC39BDCC")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("DaldeFen.IAutoloaderEvents\0\0")]
	public partial class coAutoloaderClass : IAutoloader3, coAutoloader, IAutoloaderEvents_Event, IAutoloader2_1, IAutoloader2, IAutoloader_1, IAutoloader
	{
		/// <summary>
		/// The public virtual members here share names with the explicit IAutoloader members
		/// further down. A call on a coAutoloaderClass reference binds to the public member, and a
		/// call through an IAutoloader-typed reference binds to the explicit one. The slot is a
		/// plain int here, while the sample manager classes take enAutoloaderSlotInfo. The
		/// ComAliasName on the return only records the type library name of the enum.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: ComAliasName("DaldeFen.enCassetteSlotState")]
		public virtual extern enCassetteSlotState GetSlotState([In] int slot);
		/// <summary>
		/// fromSlot uses the same int slot numbering as GetSlotState. NumberOfCassetteSlots is
		/// declared only on the explicit IAutoloader side, so a caller must cast to IAutoloader to
		/// read it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void LoadCartridge([In] int fromSlot);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void UnloadCartridge();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void PerformCassetteInventory();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void BufferCycle();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ForceRefill();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool DewarsAreBusyFilling();
		/// <summary>
		/// The result is a bare int with no unit attached in this declaration, so callers must take
		/// its meaning from the COM side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int GetDewarsRemainingTime();
		/// <summary>
		/// Returns two results, the bool return value and the enAutoloaderFeatureStatus written to
		/// pState. Because pState is out, the marshaler fills it on return and callers need not
		/// initialise it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool GetDockCassetteState([ComAliasName("DaldeFen.enAutoloaderFeatureStatus")] out enAutoloaderFeatureStatus pState);
		/// <summary>
		/// Has the same two-result shape as GetDockCassetteState, with the bool returned and the
		/// status written through pState.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool GetUndockCassetteState([ComAliasName("DaldeFen.enAutoloaderFeatureStatus")] out enAutoloaderFeatureStatus pState);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DockCassette();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void UndockCassette();
		/// <summary>
		/// The result arrives as a COM interface pointer wrapped in a runtime callable wrapper, so
		/// reading its members makes further COM calls.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern PressureMeasurementResult MeasurePressure();
		/// <summary>
		/// The native BSTR is converted to a managed string and released by the marshaler.
		/// detailesId selects which enStatusDetails entry the text describes.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetProgressString([In] [ComAliasName("DaldeFen.enStatusDetails")] enStatusDetails detailesId);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Initialize();
		/// <summary>
		/// TemperatureControl is declared once per interface with different return types.
		/// IAutoloader2_1 and IAutoloader2 return coTemperatureControl3, while IAutoloader_1 and
		/// IAutoloader return coTemperatureControl2. The type a caller receives therefore depends
		/// on the interface the reference is cast to, and with no public counterpart, a plain class
		/// reference cannot reach it.
		/// </summary>
		extern coTemperatureControl3 IAutoloader2_1.TemperatureControl
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// AutoloaderVacuum is typed coAutoloaderVacuum on both IAutoloader2_1 and IAutoloader2,
		/// which coAutoloaderVacuumClass below implements, not the version 2 vacuum class.
		/// </summary>
		extern coAutoloaderVacuum IAutoloader2_1.AutoloaderVacuum
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// Through IAutoloader2_1, SampleManager returns coSampleManager2. The IAutoloader2 version
		/// below returns coSampleManager instead.
		/// </summary>
		extern coSampleManager2 IAutoloader2_1.SampleManager
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		extern coTemperatureControl3 IAutoloader2.TemperatureControl
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		extern coAutoloaderVacuum IAutoloader2.AutoloaderVacuum
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		extern coSampleManager IAutoloader2.SampleManager
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		extern coTemperatureControl2 IAutoloader_1.TemperatureControl
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// From here the IAutoloader members are implemented explicitly. They repeat the public
		/// signatures above so that calls through IAutoloader also reach the COM object. They also
		/// add members that only IAutoloader exposes, such as AutoloaderState,
		/// NumberOfCassetteSlots and the two writable flags.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: ComAliasName("DaldeFen.enCassetteSlotState")]
		extern enCassetteSlotState IAutoloader.GetSlotState([In] int slot);
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IAutoloader.LoadCartridge([In] int fromSlot);
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IAutoloader.UnloadCartridge();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IAutoloader.PerformCassetteInventory();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IAutoloader.BufferCycle();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IAutoloader.ForceRefill();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern bool IAutoloader.DewarsAreBusyFilling();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern int IAutoloader.GetDewarsRemainingTime();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern bool IAutoloader.GetDockCassetteState([ComAliasName("DaldeFen.enAutoloaderFeatureStatus")] out enAutoloaderFeatureStatus pState);
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern bool IAutoloader.GetUndockCassetteState([ComAliasName("DaldeFen.enAutoloaderFeatureStatus")] out enAutoloaderFeatureStatus pState);
		/// <summary>
		/// The property name is used as it stands. It is readable only through an IAutoloader
		/// reference.
		/// </summary>
		extern bool IAutoloader.IsCasseteInDocker
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IAutoloader.DockCassette();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IAutoloader.UndockCassette();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern PressureMeasurementResult IAutoloader.MeasurePressure();
		/// <summary>
		/// The state is read-only. It is marshaled as the enAutoloaderState enum whose type library
		/// name is recorded by ComAliasName.
		/// </summary>
		[ComAliasName("DaldeFen.enAutoloaderState")]
		extern enAutoloaderState IAutoloader.AutoloaderState
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: ComAliasName("DaldeFen.enAutoloaderState")]
			get;
		}
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		extern string IAutoloader.GetProgressString([In] [ComAliasName("DaldeFen.enStatusDetails")] enStatusDetails detailesId);
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IAutoloader.Initialize();
		/// <summary>
		/// This is one of the two read-write properties on the class. The [param: In] on the setter
		/// marks the value as passed in only.
		/// </summary>
		extern bool IAutoloader.LeaveCartridgeOnStage
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
		/// <summary>
		/// It uses the same get/set pattern as LeaveCartridgeOnStage, and like it, it is reachable
		/// only through IAutoloader.
		/// </summary>
		extern bool IAutoloader.VacuumTurboAutoOff
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
		extern coTemperatureControl2 IAutoloader.TemperatureControl
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		extern int IAutoloader.NumberOfCassetteSlots
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
		/// <summary>
		/// The collection comes back as an IDewarCollection interface pointer and is wrapped by the
		/// runtime.
		/// </summary>
		extern IDewarCollection IAutoloader.DewarCollection
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
	[Guid("D884E35C-E095-4247-A116-EE11E6DD0ADD")]
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("DaldeFen.IAutoloaderVacuumEvents\0\0")]
	public partial class coAutoloaderVacuum2Class : IAutoloaderVacuum2, coAutoloaderVacuum2, IAutoloaderVacuumEvents_Event
	{
		/// <summary>
		/// Evacuation is split into StartEvacuate and WaitForEvacuate. This class declares the same
		/// two members as coAutoloaderVacuumClass below plus Off, and both classes use
		/// IAutoloaderVacuumEvents as their event source.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartEvacuate();
		/// <summary>
		/// secondsTimeout is a whole number of seconds passed in only. For example, 30 is marshaled
		/// as the int 30.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForEvacuate([In] int secondsTimeout);
		/// <summary>
		/// Off appears only on this version 2 class. A caller holding the coAutoloaderVacuum type
		/// returned by the autoloader has no Off to call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Off();
	}
	[Guid("464F137B-856E-41E0-A6A0-EFD01A41513C")]
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("DaldeFen.IAutoloaderVacuumEvents\0\0")]
	public partial class coAutoloaderVacuumClass : IAutoloaderVacuum, coAutoloaderVacuum, IAutoloaderVacuumEvents_Event
	{
		/// <summary>
		/// Implements coAutoloaderVacuum, the type that the AutoloaderVacuum properties return. Its
		/// members are limited to starting and waiting for evacuation.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartEvacuate();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForEvacuate([In] int secondsTimeout);
	}
	[ComImport]
	[Guid("D89AA6D2-BC81-4132-AF83-1DC1E2417EA8")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("DaldeFen.ISampleManagerEvents\0\0")]
	public partial class coSampleManager2Class : ISampleManager2, coSampleManager2, ISampleManagerEvents_Event
	{
        public virtual extern System.Collections.Generic.IReadOnlyDictionary<enAutoloaderSlotInfo, bool> IsLoadCartridgeAvailable { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        public virtual extern System.Collections.Generic.IReadOnlyDictionary<enAutoloaderSlotInfo, string> CassetteSlotDescription { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

		/// <summary>
		/// Each sample manager operation is declared as a Start call and a matching WaitFor call
		/// that takes a timeout in whole seconds. For example, StartLoadCartridge with a slot can
		/// be paired with WaitForLoadCartridge(60). This class implements coSampleManager2, the
		/// type that IAutoloader2_1.SampleManager returns.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartInitialize();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForInitialize([In] int secondsTimeout);
		/// <summary>
		/// The slot is an enAutoloaderSlotInfo value rather than the int slot number used by
		/// coAutoloaderClass.LoadCartridge.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartLoadCartridge([In] [ComAliasName("DaldeFen.enAutoloaderSlotInfo")] enAutoloaderSlotInfo slot);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForLoadCartridge([In] int secondsTimeout);
		/// <summary>
		/// Unloading takes no slot argument, unlike loading.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartUnloadCartridge();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForUnloadCartridge([In] int secondsTimeout);
		/// <summary>
		/// Inventory follows the same Start and WaitFor split as the other operations.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartCassetteInventory();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForCassetteInventory([In] int secondsTimeout);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartDockCassette();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForDockCassette([In] int secondsTimeout);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartUndockCassette();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForUndockCassette([In] int secondsTimeout);
		/// <summary>
		/// This is the same slot-state query as on the autoloader, but keyed by
		/// enAutoloaderSlotInfo instead of an int.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: ComAliasName("DaldeFen.enCassetteSlotState")]
		public virtual extern enCassetteSlotState GetSlotState([In] [ComAliasName("DaldeFen.enAutoloaderSlotInfo")] enAutoloaderSlotInfo slot);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool GetDockCassetteState([ComAliasName("DaldeFen.enAutoloaderFeatureStatus")] out enAutoloaderFeatureStatus pState);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool GetUndockCassetteState([ComAliasName("DaldeFen.enAutoloaderFeatureStatus")] out enAutoloaderFeatureStatus pState);
		/// <summary>
		/// The BSTR result is converted to a managed string by the marshaler.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetProgressString([In] [ComAliasName("DaldeFen.enStatusDetails")] enStatusDetails detailesId);
		/// <summary>
		/// SpecialName marks this as a property accessor in the COM type: an indexed getter that
		/// takes a slot and returns a BSTR marshaled to a string.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_CassetteSlotDescription([In] [ComAliasName("DaldeFen.enAutoloaderSlotInfo")] enAutoloaderSlotInfo slot);
	}
	[Guid("E2DE5D2A-293F-4843-BF3C-4E28C9BF78DE")]
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("DaldeFen.ISampleManagerEvents\0\0")]
	public partial class coSampleManager3Class : ISampleManager3, coSampleManager3, ISampleManagerEvents_Event
	{
		/// <summary>
		/// Declares the same extern methods, in the same order, as coSampleManager2Class, with
		/// ISampleManagerEvents as its event source. It differs only in its CLSID and in
		/// implementing ISampleManager3 and coSampleManager3.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartInitialize();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForInitialize([In] int secondsTimeout);
		/// <summary>
		/// Like the version 2 class, loading is keyed by enAutoloaderSlotInfo and paired with
		/// WaitForLoadCartridge below.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartLoadCartridge([In] [ComAliasName("DaldeFen.enAutoloaderSlotInfo")] enAutoloaderSlotInfo slot);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForLoadCartridge([In] int secondsTimeout);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartUnloadCartridge();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForUnloadCartridge([In] int secondsTimeout);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartCassetteInventory();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForCassetteInventory([In] int secondsTimeout);
		/// <summary>
		/// Docking and undocking each follow the same Start and WaitFor pairing.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartDockCassette();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForDockCassette([In] int secondsTimeout);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartUndockCassette();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForUndockCassette([In] int secondsTimeout);
		/// <summary>
		/// Returns enCassetteSlotState for the given enum slot, just as the version 2 class does.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: ComAliasName("DaldeFen.enCassetteSlotState")]
		public virtual extern enCassetteSlotState GetSlotState([In] [ComAliasName("DaldeFen.enAutoloaderSlotInfo")] enAutoloaderSlotInfo slot);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool GetDockCassetteState([ComAliasName("DaldeFen.enAutoloaderFeatureStatus")] out enAutoloaderFeatureStatus pState);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool GetUndockCassetteState([ComAliasName("DaldeFen.enAutoloaderFeatureStatus")] out enAutoloaderFeatureStatus pState);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetProgressString([In] [ComAliasName("DaldeFen.enStatusDetails")] enStatusDetails detailesId);
		/// <summary>
		/// This is the indexed accessor for the slot description, again marked SpecialName and
		/// returned as a marshaled BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_CassetteSlotDescription([In] [ComAliasName("DaldeFen.enAutoloaderSlotInfo")] enAutoloaderSlotInfo slot);
	}
	[ComImport]
	[Guid("04BFFF49-63A2-49AA-8E53-E11CB6AECD6E")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("DaldeFen.ISampleManagerEvents2\0\0")]
	public partial class coSampleManager3_1Class : ISampleManager3_1, coSampleManager3_1, ISampleManagerEvents2_Event
	{
		/// <summary>
		/// Repeats the coSampleManager3Class methods but names ISampleManagerEvents2 as its event
		/// source. Subscribers therefore go through ISampleManagerEvents2_Event rather than
		/// ISampleManagerEvents_Event. It also adds GetStageOccupation.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartInitialize();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForInitialize([In] int secondsTimeout);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartLoadCartridge([In] [ComAliasName("DaldeFen.enAutoloaderSlotInfo")] enAutoloaderSlotInfo slot);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForLoadCartridge([In] int secondsTimeout);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartUnloadCartridge();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForUnloadCartridge([In] int secondsTimeout);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartCassetteInventory();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForCassetteInventory([In] int secondsTimeout);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartDockCassette();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForDockCassette([In] int secondsTimeout);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void StartUndockCassette();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForUndockCassette([In] int secondsTimeout);
		/// <summary>
		/// Slot queries keep the enAutoloaderSlotInfo key used by the earlier sample managers.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: ComAliasName("DaldeFen.enCassetteSlotState")]
		public virtual extern enCassetteSlotState GetSlotState([In] [ComAliasName("DaldeFen.enAutoloaderSlotInfo")] enAutoloaderSlotInfo slot);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool GetDockCassetteState([ComAliasName("DaldeFen.enAutoloaderFeatureStatus")] out enAutoloaderFeatureStatus pState);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool GetUndockCassetteState([ComAliasName("DaldeFen.enAutoloaderFeatureStatus")] out enAutoloaderFeatureStatus pState);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string GetProgressString([In] [ComAliasName("DaldeFen.enStatusDetails")] enStatusDetails detailesId);
		/// <summary>
		/// It is the same indexed SpecialName accessor as in the other sample manager classes.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_CassetteSlotDescription([In] [ComAliasName("DaldeFen.enAutoloaderSlotInfo")] enAutoloaderSlotInfo slot);
		/// <summary>
		/// Takes no slot argument and reuses the enCassetteSlotState enum to report the stage's
		/// occupation, which is declared only on this class.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: ComAliasName("DaldeFen.enCassetteSlotState")]
		public virtual extern enCassetteSlotState GetStageOccupation();
	}
}
