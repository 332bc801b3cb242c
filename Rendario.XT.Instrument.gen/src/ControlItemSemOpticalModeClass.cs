/*
 * Binds a COM class to managed code: the class holds no managed state, and its one extern method
 * is forwarded by the runtime to the COM object, with events named by the source interface.
 */
namespace Rendario.XT.Instrument.gen {
    using Rendario.XT.Common.gen;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    [ClassInterface(ClassInterfaceType.None)]
    [Guid("45756960-7BD0-47BB-9A5E-A80DD6115E66")]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.IControlItemSemOpticalModeEvents\0\0")]
    [ComImport]
    public partial class ControlItemSemOpticalModeClass : IControlItemSemOpticalMode, ControlItemSemOpticalMode, IControlItemSemOpticalModeEvents_Event {
        
        /// <summary>
        /// Dispatch number 1; omitting CallType passes default(enCallType), the enum's zero value.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetTargetValue([In] enSemOpticalMode enState, [In] enCallType CallType = default(enCallType));
    }
}
