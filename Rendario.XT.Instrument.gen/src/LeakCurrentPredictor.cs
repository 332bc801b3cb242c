/*
 * Declares the leak current predictor COM wrapper and the id of its one event.
 * GetLeakCurrentIncrease passes an arbitrary object to native code as IUnknown and returns a
 * double.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices;
    using Rendario.XT.Common.gen;
    
    
    public enum LeakCurrentPredictorEventIDs {
        
        /// <summary>
        /// This is the only member, with value 1.
        /// </summary>
        event_LeanCurrentPredictor_ValueChanged = 1,
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.ILeakCurrentPredictorEvents\0\0")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("9A79DEA9-A206-4102-AE63-AC56BA7342E7")]
    public partial class LeakCurrentPredictorClass : ILeakCurrentPredictor, LeakCurrentPredictor, ILeakCurrentPredictorEvents_Event {
        
        /// <summary>
        /// Has no DispId attribute, so late-bound callers rely on whatever id the type library
        /// assigns. The object goes across as an IUnknown pointer, and null is sent as a null
        /// pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern double GetLeakCurrentIncrease([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object patternListEx);
    }
}
