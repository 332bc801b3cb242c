/*
 * Binds a managed class to a native COM class found by its GUID, so each extern member here has no
 * managed body and the runtime forwards its call to the native object. ClassInterfaceType.None
 * means the class exposes only the interfaces it lists. ComSourceInterfaces names IDetector2Events
 * as the event interface the native object raises.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace IomAcquisitionCoreRCW
{
	[ComSourceInterfaces("IomAcquisitionCoreRCW.IDetector2Events\0\0")]
	[Guid("2B4CA686-46BC-4410-81F9-2F7C648079C2")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComImport]
	public partial class Detector2Class : IDetector2, Detector2, IDetector2Events_Event
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool IsRetractable();

		/// <summary>
		/// ComAliasName records the COM alias of the returned type; the value arrives as one of the
		/// DetectorInsertionState entries.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: ComAliasName("IomAcquisitionCoreRCW.DetectorInsertionState")]
		public virtual extern DetectorInsertionState GetInsertionState();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Insert();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void BeginInsert();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForInsert();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Retract();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void BeginRetract();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForRetract();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void WaitForSettling();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool IsAvailable();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool IsEnabled();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Enable();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Disable();
	}
}
