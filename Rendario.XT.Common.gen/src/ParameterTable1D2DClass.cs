/*
 * Wraps a COM table that maps one input value to a pair of outputs, X and Y. Each index holds an
 * input value and both outputs, so SetOutputValue and GetEntry always move X and Y together, while
 * SetInputValue changes only the input. GetOutputValue looks up both outputs by input value, and
 * GetIndex converts an input value to an index.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Common.gen
{

	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("81C91D3A-0F52-4CF6-A456-1D45F4E0D541")]
	public class ParameterTable1D2DClass : IParameterTable1D2D, ParameterTable1D2D, IParameter, IDefaultTable1D2D
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void GetEntry([In] int Index, out double InputValue, out double OutputValueX, out double OutputValueY);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern void SetOutputValue([In] int Index, [In] double OutputValueX, [In] double OutputValueY);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void SetInputValue([In] int Index, [In] double InputValue);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void GetOutputValue([In] double InputValue, out double OutputValueX, out double OutputValueY);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void InitializeTable([In] double OutputValueX, [In] double OutputValueY);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern void GetSize(out int Size);

		/// <summary>
		/// The out order is X minimum, X maximum, Y minimum, Y maximum; swapping the middle two
		/// arguments silently mixes the axes.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern void GetLimits(out double OutputValueXMin, out double OutputValueXMax, out double OutputValueYMin, out double OutputValueYMax);

		/// <summary>
		/// InputValue is marshalled in and back out, so the caller's variable may change.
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
		/// Returns both default components for one index.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetDefaultValue([In] int Index, out double defaultValueX, out double defaultValueY);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ResetToDefault();
	}
}
