/*
 * Exposes a COM class, created through its CLSID, whose ActivateStage call passes a StageType to
 * the native object; it raises IActiveStageEvents.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;


    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.IActiveStageEvents\0\0")]
    [Guid("D95ECCD6-D991-4E60-8B2F-4D6FC6E0426B")]
    public partial class ActiveStageClass : Rendario.XT.Instrument.gen.IActiveStage, ActiveStage, Rendario.XT.Instrument.gen.IActiveStageEvents_Event {
        /// <summary>
        /// Has no managed body: the runtime forwards the call to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern  void ActivateStage([In] Rendario.XT.Instrument.gen.StageType stage) ;
    }
}
