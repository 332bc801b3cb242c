/*
 * Declares the numeric codes and the IDispatch event interface used to talk to a register-handling
 * component over COM, each enum carrying a fixed Guid for its type library identity. The event
 * interface is called by DispId, so its numbers and signatures carry the contract, and four
 * delegates mirror four of those events for managed handlers.
 */
namespace FegRegistersRCW
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Security.Permissions;

	[Guid("2CA6576F-B16D-436E-9EFE-D4296D773C20")]
	public enum Functions
	{
		/// <summary>
		/// Members number from 0 in declared order, so eAddRegister is 0 and eSaveToFile is 6;
		/// inserting a member renumbers everything after it for COM clients.
		/// </summary>
		eAddRegister,
		eSetRegister,
		eUpdateRegister,
		eDeleteRegister,
		eLoadFromFile,
		eMergeFromFile,
		eSaveToFile,
		// The names the TEM layer uses for the same functions.
		AddRegister = eAddRegister,
		/// <summary>
		/// Each alias shares its value with an e-prefixed member, so ToString on 1 may give either
		/// eSetRegister or SetRegister.
		/// </summary>
		SetRegister = eSetRegister,
		UpdateRegister = eUpdateRegister,
		DeleteRegister = eDeleteRegister,
		OpenFile = eLoadFromFile,
		MergeFile = eMergeFromFile,
		SaveFile = eSaveToFile
	}

	[Guid("3616EBD0-0A8F-48CF-B324-E4BEC5D02144")]
	public enum FunctionResults
	{
		/// <summary>
		/// eBusy is 0, so an unset or default FunctionResults reads as busy rather than success.
		/// </summary>
		eBusy,
		eFailed,
		eSuccess,
		// The names the TEM layer uses for the same results.
		Busy = eBusy,
		Error = eFailed,
		Success = eSuccess
	}

	[Guid("C29D7422-C50C-4D0E-B809-BA8439FFB6CB")]
	public enum ListEntries
	{
		/// <summary>
		/// Values run 0 to 7 in this order.
		/// </summary>
		eLabelEntry,
		eDateTimeEntry,
		eExtrVoltEntry,
		ePotentialEntry,
		eGunLensEntry,
		eExcitationEntry,
		eModeEntry,
		eSpotEntry
	}

	[Guid("5C1E5353-DC94-460C-B4A2-8071D67DE255")]
	public enum FegRegControls
	{
		eBtnAdd,
		eBtnSet,
		eBtnUpdate,
		eBtnDelete,
		eBtnOpenFile,
		/// <summary>
		/// Here save is 5 and merge is 6, the reverse of Functions where eMergeFromFile is 5 and
		/// eSaveToFile is 6, so casting between the two enums by number mixes them up.
		/// </summary>
		eBtnSaveFile,
		eBtnMergeFile
	}

	[Guid("5F480C0E-58D5-45FB-B2A4-664D91AF89DB")]
	public enum Options
	{
		/// <summary>
		/// Values run 0 to 11 in this order.
		/// </summary>
		eFegSettings,
		eMonochromator,
		eMode,
		eCondenser,
		eMagnification,
		eDirectAlignments,
		eStigmators,
		eC1Aperture,
		eC3Aperture,
		eObjAperture,
		eSaAperture,
		eCondenserStigmator
	}

	[Guid("8DDCB775-8361-4CF3-973C-AFBB02AE6A20")]
	public enum OptionsSettings
	{
		eChecked,
		eEnabled
	}

	// IFegRegEvents
	[ComImport]
	[Guid("33A26ABB-64AF-4D47-89F4-9E959CCFC188")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IFegRegEvents
	{
		/// <summary>
		/// An IDispatch source fires events by DispId, so changing a number sends the event to a
		/// different method.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void FunctionReadyChanged([In] bool Data);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void RegisterSet([In, MarshalAs(UnmanagedType.BStr)] string RegisterName, [In] bool Success);

		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void RegisterUpdated([In, MarshalAs(UnmanagedType.BStr)] string RegisterName, [In] bool Success);

		[DispId(4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void RegisterListChanged();

		[DispId(5)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void LastLoadedChanged([In, MarshalAs(UnmanagedType.BStr)] string RegisterName);

		[DispId(6)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void OptionsChanged();

		[DispId(7)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void FileLoaded([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] int Res);

		/// <summary>
		/// Unlike FileLoaded and FileMerged, this event also passes an error string alongside the
		/// numeric result.
		/// </summary>
		[DispId(8)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void FileSaved([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] int Res, [In, MarshalAs(UnmanagedType.BStr)] string Error);

		[DispId(9)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void FileMerged([In, MarshalAs(UnmanagedType.BStr)] string FileName, [In] int Res);

		[DispId(10)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void ControlStateChanged([In] FegRegControls Control, [In] FegRegistersRCW.ControlStates State);

		[DispId(11)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void StatusPanelChanged([In] bool Visible, [In, MarshalAs(UnmanagedType.BStr)] string TheMessage);

		[DispId(12)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void DisplayMessagebox([In, MarshalAs(UnmanagedType.BStr)] string Text, [In, MarshalAs(UnmanagedType.BStr)] string Caption, [In] int Flags);
	}

	/// <summary>
	/// These delegates repeat the parameter lists of their events; FunctionReadyChanged,
	/// RegisterListChanged, OptionsChanged and ControlStateChanged are the only events with one
	/// here.
	/// </summary>
	[ComVisible(false)]
	public delegate void IFegRegEvents_FunctionReadyChangedEventHandler([In] bool Data);
	[ComVisible(false)]
	public delegate void IFegRegEvents_RegisterListChangedEventHandler();
	[ComVisible(false)]
	public delegate void IFegRegEvents_OptionsChangedEventHandler();
	[ComVisible(false)]
	public delegate void IFegRegEvents_ControlStateChangedEventHandler([In] FegRegControls Control, [In] FegRegistersRCW.ControlStates State);
}
