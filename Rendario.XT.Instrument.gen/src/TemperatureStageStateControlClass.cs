using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
    // Summary:
    //     The class TemperatureStageStateControlClass wraps the coclass TemperatureStageStateControl.
    //     TemperatureStageStateControl object may be created by calling new as well as
    //     by calling the CreateInstance method of the System.Type object which represents
    //     this coclass. The temperature state control is used to control stage temperature.
    [Guid("5507AA16-C928-4767-BA9F-865747276189")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents\0\0")]
    [ComImport]
    public partial class TemperatureStageStateControlClass : ITemperatureStageStateControl,
        TemperatureStageStateControl, ITemperatureStageStateControlEvents_Event
    {
        //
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
        public virtual extern void SetTargetValue([In]enTemperatureStageState State, [In]enCallType CallType = enCallType.enCallTypeSynchronous);
    }
}
