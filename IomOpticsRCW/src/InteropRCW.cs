#pragma warning disable CS1591

namespace IomOpticsRCW
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[ComImport]
	[Guid("116E253D-1F82-4D90-A62D-CC9F5934B93C")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("IomOpticsRCW.IColumn2Events\0\0")]
	public partial class Column2_5Class : IColumn2_5, Column2_5, IColumn2Events_Event, IColumn2_2, IColumn2_3, IColumn2_4
	{
		/// <summary>
		/// The public GetMode returns the mode as an IUnknown-marshalled object. To get a typed
		/// IColumnMode2, cast the instance to IColumn2_2, IColumn2_3 or IColumn2_4 and use the
		/// explicit versions below. Unlike the two later classes, this class names IColumn2Events
		/// as its event source.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		public virtual extern object GetMode();
		/// <summary>
		/// SetMode is overloaded. A value whose static type is IColumnMode2 goes to the
		/// IColumnMode2 overload further down, because C# overload resolution prefers the more
		/// specific parameter type. Only values typed as object, or cast to object, arrive at this
		/// one.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetMode([In][MarshalAs(UnmanagedType.IUnknown)] object pVal);
		/// <summary>
		/// The angle is returned as a plain double with no conversion on the managed side.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double GetScanRotation();
		/// <summary>
		/// No range check or unit conversion happens here, so whatever double the caller passes
		/// reaches the native object as is.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetScanRotation([In] double Angle);
		/// <summary>
		/// PreserveSig is not applied, so a failing HRESULT from the native object surfaces as a
		/// managed exception rather than a return code. Callers of BlankBeam and UnblankBeam should
		/// expect exceptions, not status values.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void BlankBeam();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void UnblankBeam();
		/// <summary>
		/// No MarshalAs is given on the bool return, so the COM interop default (VARIANT_BOOL) is
		/// converted to a managed bool.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool GetBeamBlanked();
		/// <summary>
		/// ComAliasName only records the type-library alias of the returned enum. The value still
		/// arrives as that enum type, and it is not checked against the defined members.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: ComAliasName("IomOpticsRCW.enForcedBlankState")]
		public virtual extern enForcedBlankState GetForcedBlankState();
		/// <summary>
		/// This explicit implementation is reachable only through an IColumn2_2 reference. Unlike
		/// the public GetMode, it marshals the result as a typed interface rather than IUnknown.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern IColumnMode2 IColumn2_2.GetMode();
		/// <summary>
		/// This class declares no explicit IColumn2_2.SetMode, so a matching member of that
		/// interface is satisfied by this public overload. The IColumn2_3 and IColumn2_4 versions
		/// are explicit.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetMode([In][MarshalAs(UnmanagedType.Interface)] IColumnMode2 pVal);
		/// <summary>
		/// IColumn2_2 through IColumn2_4 each get their own prefixed copy of the same calls. If an
		/// interface generation gains or changes a member, the matching prefixed declaration must
		/// change here too, or the class stops compiling.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern double IColumn2_2.GetScanRotation();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_2.SetScanRotation([In] double Angle);
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_2.BlankBeam();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_2.UnblankBeam();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern bool IColumn2_2.GetBeamBlanked();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: ComAliasName("IomOpticsRCW.enForcedBlankState")]
		extern enForcedBlankState IColumn2_2.GetForcedBlankState();
		/// <summary>
		/// This block mirrors the IColumn2_2 block but binds to IColumn2_3, and it includes an
		/// explicit SetMode.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern IColumnMode2 IColumn2_3.GetMode();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_3.SetMode([In][MarshalAs(UnmanagedType.Interface)] IColumnMode2 pVal);
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern double IColumn2_3.GetScanRotation();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_3.SetScanRotation([In] double Angle);
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_3.BlankBeam();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_3.UnblankBeam();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern bool IColumn2_3.GetBeamBlanked();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: ComAliasName("IomOpticsRCW.enForcedBlankState")]
		extern enForcedBlankState IColumn2_3.GetForcedBlankState();
		/// <summary>
		/// This is the last explicit block in this class. A holder of an IColumn2_4 reference gets
		/// a typed IColumnMode2 from GetMode here.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern IColumnMode2 IColumn2_4.GetMode();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_4.SetMode([In][MarshalAs(UnmanagedType.Interface)] IColumnMode2 pVal);
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern double IColumn2_4.GetScanRotation();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_4.SetScanRotation([In] double Angle);
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_4.BlankBeam();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_4.UnblankBeam();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern bool IColumn2_4.GetBeamBlanked();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: ComAliasName("IomOpticsRCW.enForcedBlankState")]
		extern enForcedBlankState IColumn2_4.GetForcedBlankState();
	}

	[ComImport]
	[Guid("35ACBB73-8312-4B93-9EBF-F874FE861285")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("IomOpticsRCW.IColumn2Events2\0\0")]
	public partial class Column2_6Class : IColumn2_6, Column2_6, IColumn2Events2_Event, IColumn2_2, IColumn2_3, IColumn2_4, IColumn2_5
	{
		/// <summary>
		/// Column2_6Class follows the Column2_5Class pattern one generation later: public members
		/// plus explicit blocks for IColumn2_2 through IColumn2_5. Events come through
		/// IColumn2Events2 instead of IColumn2Events.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		public virtual extern object GetMode();
		/// <summary>
		/// As in the class above, only arguments typed as object reach this overload.
		/// IColumnMode2-typed arguments go to the overload declared below.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetMode([In][MarshalAs(UnmanagedType.IUnknown)] object pVal);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double GetScanRotation();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetScanRotation([In] double Angle);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void BlankBeam();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void UnblankBeam();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool GetBeamBlanked();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: ComAliasName("IomOpticsRCW.enForcedBlankState")]
		public virtual extern enForcedBlankState GetForcedBlankState();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern IColumnMode2 IColumn2_2.GetMode();
		/// <summary>
		/// No explicit IColumn2_2.SetMode exists in this class either, so this public overload also
		/// serves that interface's matching member.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetMode([In][MarshalAs(UnmanagedType.Interface)] IColumnMode2 pVal);
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern double IColumn2_2.GetScanRotation();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_2.SetScanRotation([In] double Angle);
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_2.BlankBeam();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_2.UnblankBeam();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern bool IColumn2_2.GetBeamBlanked();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: ComAliasName("IomOpticsRCW.enForcedBlankState")]
		extern enForcedBlankState IColumn2_2.GetForcedBlankState();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern IColumnMode2 IColumn2_3.GetMode();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_3.SetMode([In][MarshalAs(UnmanagedType.Interface)] IColumnMode2 pVal);
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern double IColumn2_3.GetScanRotation();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_3.SetScanRotation([In] double Angle);
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_3.BlankBeam();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_3.UnblankBeam();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern bool IColumn2_3.GetBeamBlanked();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: ComAliasName("IomOpticsRCW.enForcedBlankState")]
		extern enForcedBlankState IColumn2_3.GetForcedBlankState();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern IColumnMode2 IColumn2_4.GetMode();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_4.SetMode([In][MarshalAs(UnmanagedType.Interface)] IColumnMode2 pVal);
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern double IColumn2_4.GetScanRotation();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_4.SetScanRotation([In] double Angle);
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_4.BlankBeam();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_4.UnblankBeam();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern bool IColumn2_4.GetBeamBlanked();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: ComAliasName("IomOpticsRCW.enForcedBlankState")]
		extern enForcedBlankState IColumn2_4.GetForcedBlankState();
		/// <summary>
		/// In IColumn2_5, GetMode and SetMode use an IUnknown-marshalled object, matching the
		/// public pair, unlike the IColumnMode2-typed 2_2 to 2_4 blocks. Code that casts to
		/// IColumn2_5 therefore gets an untyped object back.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		extern object IColumn2_5.GetMode();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_5.SetMode([In][MarshalAs(UnmanagedType.IUnknown)] object pVal);
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern double IColumn2_5.GetScanRotation();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_5.SetScanRotation([In] double Angle);
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_5.BlankBeam();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_5.UnblankBeam();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern bool IColumn2_5.GetBeamBlanked();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: ComAliasName("IomOpticsRCW.enForcedBlankState")]
		extern enForcedBlankState IColumn2_5.GetForcedBlankState();
	}

	[ComImport]
	[Guid("2DFC8B54-6B2E-457A-B28B-902C7A521C68")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[ComSourceInterfaces("IomOpticsRCW.IColumn2Events2\0\0")]
	public partial class Column2_7Class : IColumn2_7, Column2_7, IColumn2Events2_Event, IColumn2_2, IColumn2_3, IColumn2_4, IColumn2_5, IColumn2_6
	{
		/// <summary>
		/// Column2_7Class adds an explicit IColumn2_6 block to the earlier pattern and keeps
		/// IColumn2Events2 as its event source. The public members are interleaved with the
		/// IColumn2_2 block rather than grouped first.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		public virtual extern object GetMode();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetMode([In][MarshalAs(UnmanagedType.IUnknown)] object pVal);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern double GetScanRotation();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetScanRotation([In] double Angle);
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern IColumnMode2 IColumn2_2.GetMode();
		/// <summary>
		/// No explicit IColumn2_2.SetMode is declared in this class, so this public IColumnMode2
		/// overload satisfies a matching member of that interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void SetMode([In][MarshalAs(UnmanagedType.Interface)] IColumnMode2 pVal);
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern double IColumn2_2.GetScanRotation();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_2.SetScanRotation([In] double Angle);
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void BlankBeam();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void UnblankBeam();
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool GetBeamBlanked();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: ComAliasName("IomOpticsRCW.enForcedBlankState")]
		public virtual extern enForcedBlankState GetForcedBlankState();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern IColumnMode2 IColumn2_3.GetMode();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_3.SetMode([In][MarshalAs(UnmanagedType.Interface)] IColumnMode2 pVal);
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern double IColumn2_3.GetScanRotation();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_3.SetScanRotation([In] double Angle);
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_3.BlankBeam();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_3.UnblankBeam();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern bool IColumn2_3.GetBeamBlanked();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: ComAliasName("IomOpticsRCW.enForcedBlankState")]
		extern enForcedBlankState IColumn2_3.GetForcedBlankState();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		extern IColumnMode2 IColumn2_4.GetMode();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_4.SetMode([In][MarshalAs(UnmanagedType.Interface)] IColumnMode2 pVal);
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern double IColumn2_4.GetScanRotation();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_4.SetScanRotation([In] double Angle);
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_4.BlankBeam();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_4.UnblankBeam();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern bool IColumn2_4.GetBeamBlanked();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: ComAliasName("IomOpticsRCW.enForcedBlankState")]
		extern enForcedBlankState IColumn2_4.GetForcedBlankState();
		/// <summary>
		/// This IColumn2_5 block is object-typed, like the public GetMode and SetMode pair.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		extern object IColumn2_5.GetMode();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_5.SetMode([In][MarshalAs(UnmanagedType.IUnknown)] object pVal);
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern double IColumn2_5.GetScanRotation();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_5.SetScanRotation([In] double Angle);
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_5.BlankBeam();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_5.UnblankBeam();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern bool IColumn2_5.GetBeamBlanked();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: ComAliasName("IomOpticsRCW.enForcedBlankState")]
		extern enForcedBlankState IColumn2_5.GetForcedBlankState();
		/// <summary>
		/// The IColumn2_6 block is object-typed as well. Only the 2_2 to 2_4 blocks hand out a
		/// typed IColumnMode2.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		extern object IColumn2_6.GetMode();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_6.SetMode([In][MarshalAs(UnmanagedType.IUnknown)] object pVal);
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern double IColumn2_6.GetScanRotation();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_6.SetScanRotation([In] double Angle);
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_6.BlankBeam();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void IColumn2_6.UnblankBeam();
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern bool IColumn2_6.GetBeamBlanked();
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: ComAliasName("IomOpticsRCW.enForcedBlankState")]
		extern enForcedBlankState IColumn2_6.GetForcedBlankState();
	}

	/// <summary>
	/// Result codes for a dose calculation. Every member has an explicit value, so reordering or
	/// inserting members does not renumber the existing ones.
	/// </summary>
	public enum DoseCalculationResult
	{
		/// <summary>
		/// Its value is 0, so default(DoseCalculationResult) and any unassigned field of this type
		/// read as DoseValid. An uninitialised result looks like success.
		/// </summary>
		DoseCalculationResult_DoseValid = 0,
		DoseCalculationResult_ConfigurationNotSupported = 1,
		DoseCalculationResult_ModeNotSupported = 2,
		DoseCalculationResult_CalibrationInvalid = 3,
		DoseCalculationResult_SpotInvalid = 4,
		DoseCalculationResult_Error = 5,
		DoseCalculationResult_IlluminatedAreaTooSmall = 6,
		/// <summary>
		/// The highest defined value is 7. Any integer still converts to this enum without error,
		/// so switches over it need a default branch for values outside 0 to 7.
		/// </summary>
		DoseCalculationResult_ObjectiveLensMismatch = 7,
	}

	/// <summary>
	/// Sequential layout keeps the fields in declaration order. The managed layout therefore
	/// matches a native structure only while the field order and types below stay as written.
	/// Reordering fields or changing an enum's underlying type moves every later offset.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct DiameterIntensityParameters
	{
		/// <summary>
		/// ComAliasName records the type-library alias of each field's enum type. It does not
		/// change the field's size or position.
		/// </summary>
		[ComAliasName("IomOpticsRCW.enObjectiveMode")]
		public enObjectiveMode objMode;
		[ComAliasName("IomOpticsRCW.enProbeMode")]
		public enProbeMode ProbeMode;
		[ComAliasName("IomOpticsRCW.enIlluminationMode_e")]
		public enIlluminationMode_e IlluminationMode;
		[ComAliasName("IomOpticsRCW.enIlluminationProbeSubMode")]
		public enIlluminationProbeSubMode IlluminationProbeSubMode;
		[ComAliasName("IomOpticsRCW.enIlluminationFreeSubMode")]
		public enIlluminationFreeSubMode IlluminationFreeSubMode;
		/// <summary>
		/// As with the other enum fields, the size of this field follows its enum's underlying
		/// type, which sets where the next field begins.
		/// </summary>
		[ComAliasName("IomOpticsRCW.enColumnOperatingMode")]
		public enColumnOperatingMode ColumnOperatingMode;
		[ComAliasName("IomOpticsRCW.enProjectorMode")]
		public enProjectorMode ProjectorMode;
		[ComAliasName("IomOpticsRCW.enEftemMode")]
		public enEftemMode EftemMode;
		/// <summary>
		/// With Pack set to 8, this double is placed at an offset that is a multiple of 8. Padding
		/// is inserted before it whenever the enum fields end off an 8-byte boundary, and it is the
		/// only non-enum field.
		/// </summary>
		public double c2aperture;
	}
}
