using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
    // Summary:
    //     The class TemperatureStagePreferenceStateControlClass wraps the coclass TemperatureStagePreferenceStateControl.
    //     TemperatureStagePreferenceStateControl object may be created by calling new
    //     as well as by calling the CreateInstance method of the System.Type object which
    //     represents this coclass. This control is used to set the preferred state of
    //     the FloTEM.
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.ITemperatureStagePreferenceStateControlEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("5BDC03DE-10DA-4127-BAC6-4AF0EEA85947")]
    [ComImport]
    public partial class TemperatureStagePreferenceStateControlClass :
        ITemperatureStagePreferenceStateControl, TemperatureStagePreferenceStateControl,
        ITemperatureStagePreferenceStateControlEvents_Event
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
        public virtual extern void SetTargetValue([In]enTemperatureStagePreferencesState State, [In]enCallType CallType = enCallType.enCallTypeSynchronous);
    }
}
