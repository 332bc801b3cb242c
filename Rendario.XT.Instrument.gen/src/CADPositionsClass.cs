/*
 * Declares a creatable COM class (FCanCreate) that stores points, each with a point number, CAD
 * X/Y and stage X/Y. Calls reach the COM object through fixed DispIds.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Rendario.XT.Instrument.gen
{
	[ComImport]
	[Guid("05983530-DF77-4676-9952-DAD4A48F3484")]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComSourceInterfaces("Rendario.XT.Instrument.gen.ICADPositionsEvents\0\0")]
	public partial class CADPositionsClass : ICADPositions, CADPositions, ICADPositionsEvents_Event
	{
		/// <summary>
		/// Reads a point by its position Index and returns the stored point number as a separate
		/// out value. RemovePoint takes that point number, not the index.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void GetPoint([In] int Index, out int pointnumber, out double cadX, out double cadY, out double stageX, out double stageY);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		public virtual extern void AddPoint([In] int pointnumber, [In] double cadX, [In] double cadY, [In] double stageX, [In] double stageY);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(4)]
		public virtual extern void RemovePoint([In] int pointnumber);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(5)]
		public virtual extern void Clear();
	}
}
