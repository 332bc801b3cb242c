/*
 * Wraps a COM coclass whose one shown call asks the COM object to reload its configuration; change
 * notifications arrive through the ITiltXCorrectionEvents source interface.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("5FE1D0CE-5578-4956-AB65-83C4251E3862")]
    [ComSourceInterfaces(typeof(ITiltXCorrectionEvents))]
    public partial class TiltXCorrectionClass : ITiltXCorrection, TiltXCorrection, ITiltXCorrectionEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern public virtual void ReloadConfiguration();
    }
}
