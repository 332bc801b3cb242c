/*
 * Wraps a COM lookup table that maps one input value to one output value. Entries are read and
 * edited by index, GetOutputValue looks up by input value, and GetIndex converts an input value to
 * an index. GetSize and GetLimits report the table's size and output range, and failing COM calls
 * surface as exceptions rather than return codes.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Common.gen
{

	/// <summary>
	/// DispIds 1 to 8 are set only on the table members; GetAccess, GetName, GetType,
	/// GetDefaultValue and ResetToDefault carry none.
	/// </summary>
	[ComImport]
	[Guid("0FD9FCA1-19AC-4382-A5A6-8FC4A6D42F3A")]
	[ClassInterface(ClassInterfaceType.None)]
	public class ParameterTable1D1DClass : IParameterTable1D1D, ParameterTable1D1D, IParameter, IDefaultTable1D1D
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void GetEntry([In] int Index, out double InputValue, out double OutputValue);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern void SetOutputValue([In] int Index, [In] double OutputValue);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void SetInputValue([In] int Index, [In] double InputValue);

		/// <summary>
		/// Looks up by input value rather than by index and yields one output.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void GetOutputValue([In] double InputValue, out double OutputValue);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void InitializeTable([In] double OutputValue);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern void GetSize(out int Size);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern void GetLimits(out double OutputValueMin, out double OutputValueMax);

		/// <summary>
		/// InputValue is marshalled both in and out, so the caller's variable may hold a different
		/// value after the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		public virtual extern void GetIndex([In][Out] ref double InputValue, out int Index);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern enAccessType GetAccess();

		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string GetName();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern enParameterType GetType();

		/// <summary>
		/// Reads the default for one index, addressed the same way as GetEntry.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetDefaultValue([In] int Index, out double DefaultValue);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ResetToDefault();
	}
}
