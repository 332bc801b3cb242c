namespace FegRegistersRCW
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The positions of the values in the array GetRegisterValues returns for a register.
	/// </summary>
	public enum Settings
	{
		HighTension,
		ExtractorVoltage,
		GunLens,
		SpotSize,
		InstrumentMode,
		C1ApertureHoleSize,
		C1ApertureOffsetX,
		C1ApertureOffsetY,
		C2ApertureHoleSize,
		C2ApertureOffsetX,
		C2ApertureOffsetY,
		C3ApertureHoleSize,
		C3ApertureOffsetX,
		C3ApertureOffsetY,
		OBJApertureHoleSize,
		OBJApertureOffsetX,
		OBJApertureOffsetY,
		SAApertureHoleSize,
		SAApertureOffsetX,
		SAApertureOffsetY
	}

	/// <summary>
	/// The result of the last call of each function, read by function.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IFegRegFunctionResults
	{
		FunctionResults this[Functions function] { get; }
	}

	/// <summary>
	/// The message of the last call of each function, read by function.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IFegRegFunctionResultMessages
	{
		string this[Functions function] { [return: MarshalAs(UnmanagedType.BStr)] get; }
	}

	/// <summary>
	/// The FEG registers: named sets of gun and column settings kept in a register file. The
	/// register functions run asynchronously; IsFunctionReady and FunctionResult tell when a call
	/// has finished and how. Silent suppresses the server's message boxes. The IID is not in the
	/// files; the one below is made from the name.
	/// </summary>
	[ComImport, Guid("39E19090-DD58-510D-A29D-D90099715E8E")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IFegReg
	{
		string Path { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

		int NumberOfRegisters { get; }

		bool Silent { get; [param: In] set; }

		string LastRegisterLoaded { [return: MarshalAs(UnmanagedType.BStr)] get; }

		bool IsFunctionReady { get; }

		IFegRegFunctionResults FunctionResult { [return: MarshalAs(UnmanagedType.Interface)] get; }

		IFegRegFunctionResultMessages FunctionResultMessage { [return: MarshalAs(UnmanagedType.Interface)] get; }

		void AddRegister([In, MarshalAs(UnmanagedType.BStr)] string registerName);

		void DeleteRegister([In, MarshalAs(UnmanagedType.BStr)] string registerName);

		void UpdateRegister([In, MarshalAs(UnmanagedType.BStr)] string registerName);

		void SetRegister([In, MarshalAs(UnmanagedType.BStr)] string registerName);

		void SetRegisterValue([In, MarshalAs(UnmanagedType.BStr)] string registerName, [In] Settings setting, [In, MarshalAs(UnmanagedType.Struct)] object value);

		void GetRegisterValues([In, MarshalAs(UnmanagedType.BStr)] string registerName, [MarshalAs(UnmanagedType.Struct)] ref object values);

		void GetRegisterList([MarshalAs(UnmanagedType.Struct)] ref object registers);

		void OpenFile([In, MarshalAs(UnmanagedType.BStr)] string fileName);

		void SaveFile([In, MarshalAs(UnmanagedType.BStr)] string fileName);

		void SetOptions([In, MarshalAs(UnmanagedType.Struct)] object options);

		void GetOptions([MarshalAs(UnmanagedType.Struct)] ref object options);
	}

	/// <summary>
	/// The FEG register component. Its class ID is not in the files either; the one below is made
	/// from the name.
	/// </summary>
	[ComImport, Guid("ED405D2E-2F75-5450-ABAC-D08AD8B122A7"), ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("FegRegistersRCW.IFegRegEvents\0\0")]
	public partial class FegRegClass : IFegReg, FegReg, IFegRegEvents_Event
	{
		public virtual extern string Path { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In, MarshalAs(UnmanagedType.BStr)] set; }

		public virtual extern int NumberOfRegisters { [MethodImpl(MethodImplOptions.InternalCall)] get; }

		public virtual extern bool Silent { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }

		public virtual extern string LastRegisterLoaded { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.BStr)] get; }

		public virtual extern bool IsFunctionReady { [MethodImpl(MethodImplOptions.InternalCall)] get; }

		public virtual extern IFegRegFunctionResults FunctionResult { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

		public virtual extern IFegRegFunctionResultMessages FunctionResultMessage { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void AddRegister([In, MarshalAs(UnmanagedType.BStr)] string registerName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void DeleteRegister([In, MarshalAs(UnmanagedType.BStr)] string registerName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void UpdateRegister([In, MarshalAs(UnmanagedType.BStr)] string registerName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetRegister([In, MarshalAs(UnmanagedType.BStr)] string registerName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetRegisterValue([In, MarshalAs(UnmanagedType.BStr)] string registerName, [In] Settings setting, [In, MarshalAs(UnmanagedType.Struct)] object value);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetRegisterValues([In, MarshalAs(UnmanagedType.BStr)] string registerName, [MarshalAs(UnmanagedType.Struct)] ref object values);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetRegisterList([MarshalAs(UnmanagedType.Struct)] ref object registers);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void OpenFile([In, MarshalAs(UnmanagedType.BStr)] string fileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SaveFile([In, MarshalAs(UnmanagedType.BStr)] string fileName);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetOptions([In, MarshalAs(UnmanagedType.Struct)] object options);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetOptions([MarshalAs(UnmanagedType.Struct)] ref object options);
	}
}
