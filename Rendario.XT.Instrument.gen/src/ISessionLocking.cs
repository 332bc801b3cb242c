/*
 * Lets a client read the instrument lock state, set its own identification, and take or release
 * the lock. The interface is IUnknown-based, so calls bind to vtable slots in declaration order,
 * and reordering members would call the wrong method; the DispIds are not used for these calls.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("0949B491-8EDA-435C-9302-F694115774C2"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ISessionLocking
    {
        /// <summary>
        /// Read-only lock-state getters; the runtime supplies their bodies from the COM object.
        /// </summary>
        [DispId(0x60010000)]
        bool InstrumentLocked { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60010001)]
        bool InstrumentLockedForMe { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        [DispId(0x60010002)]
        string InstrumentLockDescription { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        /// <summary>
        /// MyIdentification is the only writable property here; both its getter and setter pass the
        /// value as a BSTR.
        /// </summary>
        [DispId(0x60010003)]
        string MyIdentification { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// Description is sent as a BSTR, while exceptClients uses the default interop marshaling
        /// for string arrays.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LockInstrument([MarshalAs(UnmanagedType.BStr), In] string Description, [In] string[] exceptClients);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void UnlockInstrument();
    }
}
