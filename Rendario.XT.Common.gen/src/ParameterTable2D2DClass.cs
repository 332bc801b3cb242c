using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Common.gen
{

	[ComImport]
	[Guid("9DFB6B46-3F8F-46F6-947A-D8BD7A49CC7D")]
	[ClassInterface(ClassInterfaceType.None)]
	public class ParameterTable2D2DClass : IParameterTable2D2D, ParameterTable2D2D, IParameter, IDefaultTable2D2D
	{
		/// <summary>
		/// Six values per call: two indices go in, and two input values and two outputs come out.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void GetEntry([In] int IndexI, [In] int IndexJ, out double InputValueI, out double InputValueJ, out double OutputValueX, out double OutputValueY);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(2)]
		public virtual extern void SetOutputValue([In] int IndexI, [In] int IndexJ, [In] double OutputValueX, [In] double OutputValueY);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void SetInputValueI([In] int IndexI, [In] double InputValueI);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void SetInputValueJ([In] int IndexJ, [In] double InputValueJ);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void GetOutputValue([In] double InputValueI, [In] double InputValueJ, out double OutputValueX, out double OutputValueY);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(6)]
		public virtual extern void InitializeTable([In] double OutputValueX, [In] double OutputValueY);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(7)]
		public virtual extern void GetSize(out int SizeI, out int SizeJ);

		/// <summary>
		/// Four outs, in the order X minimum, X maximum, Y minimum, Y maximum.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(8)]
		public virtual extern void GetLimits(out double OutputValueXMin, out double OutputValueXMax, out double OutputValueYMin, out double OutputValueYMax);

		/// <summary>
		/// InputValueI is marshalled both ways, so the caller's variable may change; GetIndexJ
		/// behaves the same way.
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
		/// Returns the default X and Y for one index pair.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void GetDefaultValue([In] int IndexI, [In] int IndexJ, out double defaultValueX, out double defaultValueY);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void ResetToDefault();
	}
}
