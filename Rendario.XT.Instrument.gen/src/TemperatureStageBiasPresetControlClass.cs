using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// Wraps the coclass TemperatureStageBiasPresetControl and sets its target preset.
    /// SetTargetValue defaults to a synchronous call when CallType is omitted, so omitting it waits
    /// on the instrument. DispId 1 fixes the dispatch slot and must stay unchanged.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("35E0BE7E-653C-444D-8171-5CE59730F67B")]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.ITemperatureStageBiasPresetControlEvents\0\0")]
    [ComImport]
    public partial class TemperatureStageBiasPresetControlClass :
        ITemperatureStageBiasPresetControl, TemperatureStageBiasPresetControl,
        ITemperatureStageBiasPresetControlEvents_Event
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
        public virtual extern void SetTargetValue([In] enTemperatureStageBiasPreset State, [In] enCallType CallType = enCallType.enCallTypeSynchronous);
    }
}
