using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
    // Summary:
    //     The class TemperatureStageHeatShieldCodeControlClass wraps the coclass TemperatureStageHeatShieldCodeControl.
    //     TemperatureStageHeatShieldCodeControl object may be created by calling new
    //     as well as by calling the CreateInstance method of the System.Type object which
    //     represents this coclass. HeatShieldCode is a read-only state control. It is
    //     the preset value for the heat shield. The target value of the state can be
    //     read by GetValue, the current value can be read via GetEndValue of the base
    //     class StateControl. Once the target value is set via SetTargetValue, it cannot
    //     be aborted.
    [Guid("16AED00D-FADD-4F0F-9977-319ACF103AC9")]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.ITemperatureStageHeatShieldCodeControlEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public partial class TemperatureStageHeatShieldCodeControlClass :
        ITemperatureStageHeatShieldCodeControl, TemperatureStageHeatShieldCodeControl,
        ITemperatureStageHeatShieldCodeControlEvents_Event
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
        public virtual extern void SetTargetValue([In] enTemperatureStageHeatShieldCode State, [In] enCallType CallType = enCallType.enCallTypeSynchronous);
    }
}
