/*
 * Wraps a COM loadlock-access coclass that reads and writes a client value and reports changes
 * through ILoadlockAccessEvents.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("84F632C9-F58A-49DF-AEFD-385256DDB866")]
    [ComSourceInterfaces(typeof(ILoadlockAccessEvents))]
    public partial class VacuumExchangeLocksClass : ILoadlockAccess, VacuumExchangeLocks, ILoadlockAccessEvents_Event
    {
        /// <summary>
        /// GetClient hands back the current client through an out parameter, while SetClient passes
        /// a new one in. Both run entirely in the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern public virtual void GetClient([Out] out LoadlockAccessClient pClient);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern public virtual void SetClient([In] LoadlockAccessClient Client);
    }
}
