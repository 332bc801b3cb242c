using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Common.gen
{

	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("5C6F4D40-4D75-4B32-A795-D0E0A89072D6")]
	public class ParameterTable2D1DClass : IParameterTable2D1D, ParameterTable2D1D, IParameter, IDefaultTable2D1D
	{
		/// <summary>
		/// Returns the input value on each axis together with the output stored at that index pair.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void GetEntry([In] int IndexI, [In] int IndexJ, out double InputValueI, out double InputValueJ, out double OutputValue);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern void SetOutputValue([In] int IndexI, [In] int IndexJ, [In] double OutputValue);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void SetInputValueI([In] int IndexI, [In] double InputValueI);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void SetInputValueJ([In] int IndexJ, [In] double InputValueJ);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void GetOutputValue([In] double InputValueI, [In] double InputValueJ, out double OutputValue);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern void InitializeTable([In] double OutputValue);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern void GetSize(out int SizeI, out int SizeJ);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		public virtual extern void GetLimits(out double OutputValueMin, out double OutputValueMax);

		/// <summary>
		/// InputValueI is marshalled both ways, so the caller's variable may change; GetIndexJ
		/// behaves the same way for axis J.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(9)]
		public virtual extern void GetIndexI([In][Out] ref double InputValueI, out int IndexI);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(10)]
		public virtual extern void GetIndexJ([In][Out] ref double InputValueJ, out int IndexJ);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern enAccessType GetAccess();

		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string GetName();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern enParameterType GetType();

		/// <summary>
		/// Takes the same index pair as GetEntry.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetDefaultValue([In] int IndexI, [In] int IndexJ, out double DefaultValue);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ResetToDefault();
	}
}
