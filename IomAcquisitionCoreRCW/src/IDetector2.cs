/*
 * Declares the native detector interface that the wrapper classes call through. Because it derives
 * from IUnknown rather than IDispatch, each member is bound by its position in the vtable, not by
 * its name or a DispId.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomAcquisitionCoreRCW
{
	[ComImport]
	[Guid("ACF5A3E5-D67C-47E7-B583-6241FF68DB8D")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
	public interface IDetector2
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		bool IsRetractable();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: ComAliasName("IomAcquisitionCoreRCW.DetectorInsertionState")]
		DetectorInsertionState GetInsertionState();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Insert();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void BeginInsert();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void WaitForInsert();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Retract();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void BeginRetract();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void WaitForRetract();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void WaitForSettling();

		[MethodImpl(MethodImplOptions.InternalCall)]
		bool IsAvailable();

		[MethodImpl(MethodImplOptions.InternalCall)]
		bool IsEnabled();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Enable();

		[MethodImpl(MethodImplOptions.InternalCall)]
		void Disable();
	
        /// <summary>
        /// Slot order follows declaration order, so these three members sit after Disable.
        /// Inserting, removing or reordering any member shifts every later slot and sends calls to
        /// the wrong native method. The getter's BStr is converted to a managed string.
        /// </summary>
        string Name { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
    
        void EnableWhenNeeded();
        void DisableWhenNeeded();
    }
}
