using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// Name is passed as a BSTR, matching EngineReplaced.
    /// </summary>
    [ComVisible(false)]
    public delegate void IColorSemContextEvents_EngineReplacedEventHandler(
        [MarshalAs(UnmanagedType.BStr)] string Name);

    [ComVisible(false)]
    public delegate void IColorSemContextEvents_ContextInvalidatedEventHandler();

    /// <summary>
    /// Event source interface; handlers are bound by DispId.
    /// </summary>
#if XT_OTHER_VERSION // declared twice: left out here, IColorSemContextEvents; Rendario.XT.Instrument.gen.IMixParameters2ToIReducedScanService.cs declares it beside its provider and sink
    [ComImport]
    [TypeLibType(4096)]
    [Guid("D0D0A0F6-F087-4486-A3AA-69BBE479ED17")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IColorSemContextEvents
    {
        /// <summary>
        /// Raised with the name of the engine that took over.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void EngineReplaced([MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// After this, cached context state should be fetched again.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ContextInvalidated();
    }
#endif
}
