using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// Profile change events. DispIds 6101 and 6102 tell the profile's content changes apart from
    /// changes that affect only its times.
    /// </summary>
#if XT_OTHER_VERSION // declared twice: left out here, ITemperatureStageProfileEvents; Rendario.XT.Instrument.gen.IMixParameters2ToIReducedScanService.cs declares it beside its provider and sink
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("FB48DF9B-6666-4A5A-AFD2-0DBAE3065BC6")]
    [ComImport]
    public interface ITemperatureStageProfileEvents
    {
        [DispId(6101)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnTemperatureStageProfileChanged();
        [DispId(6102)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void OnTemperatureStageProfileTimesChanged();
    }
#endif
    [ComVisible(false)]
    public delegate void ITemperatureStageProfileEvents_OnTemperatureStageProfileChangedEventHandler();
    [ComVisible(false)]
    public delegate void ITemperatureStageProfileEvents_OnTemperatureStageProfileTimesChangedEventHandler();
}
