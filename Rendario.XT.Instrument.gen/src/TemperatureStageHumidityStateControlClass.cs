using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
    // Summary:
    //     The class TemperatureStageHumidityStateControlClass wraps the coclass TemperatureStageHumidityStateControl.
    //     TemperatureStageHumidityStateControl object may be created by calling new as
    //     well as by calling the CreateInstance method of the System.Type object which
    //     represents this coclass. This control is used to access information about humidity
    //     in the FloTEM system. The composition (defals are depending on platform) can
    //     be configured. The concentrations (percentages or partial pressures) can either
    //     be configured, (see ...) or measured. This needs an appropriate measuring system
    //     in the back. This control supports the interface IMeasuredValueCtrl.
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.ITemperatureStageHumidityStateControlEvents\0\0")]
    [Guid("9B2581AC-3B4B-4C76-98EC-238E27B34842")]
    [ComImport]
    public partial class TemperatureStageHumidityStateControlClass :
        ITemperatureStageHumidityStateControl, TemperatureStageHumidityStateControl,
        ITemperatureStageHumidityStateControlEvents_Event
    {
        // Summary:
        //     Sets the target value of the control item.
        //
        // Parameters:
        //   State:
        //     State to which control item will be moved to
        //
        //   CallType:
        //     How the method is executed, asynchronous, synchronous...
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void SetTargetValue([In]enHumidityPreferenceState State, [In]enCallType CallType = enCallType.enCallTypeSynchronous);
    }
}
