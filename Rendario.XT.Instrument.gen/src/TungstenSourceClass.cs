/*
 * Wraps a COM coclass that declares no event source; its one shown call is forwarded unchanged to
 * the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("1383FD67-D9A1-4DDC-8FA0-6C3B34188E2C")]
    public class TungstenSourceClass : ITungstenSource, TungstenSource
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        extern public virtual void InstalledNew();
    }
}
