using System;
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
   /// <summary>
   /// Only the abortable handler shape is declared for this item.
   /// </summary>
#if XT_OTHER_VERSION // declared twice: left out here, this delegate; IControlItemDynamicContrastModeEvents_EventHandlers.cs declares it with the others
   [ComVisible(false)]
   public delegate void IControlItemDynamicContrastModeEvents_OnAbortableChangedEventHandler([In]System.Boolean Value);
#endif

   /// <summary>
   /// Dispatch sink for dynamic contrast events, using the same DispId layout as the detector
   /// sinks.
   /// </summary>
   [ComImport()]
   [TypeLibType(4096)]
   [Guid("768F7A57-2799-4437-B9C7-7AD11350A46B")]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   public interface IControlItemDynamicContrastModeEvents
   {
        /// <summary>
        /// Value reports the mode actually reached, while TargetValue reports the mode requested.
        /// </summary>
        [DispId(4)]
        void OnValueChanged([In]enDynamicContrastMode State);

        [DispId(5)]
        void OnTargetValueChanged([In]enDynamicContrastMode State);

        [DispId(9)]
        void OnFinished();

        [DispId(2)]
        void OnControllableChanged([In]System.Boolean Value);

        [DispId(3)]
        void OnAbortableChanged([In]System.Boolean Value);

        /// <summary>
        /// Allowed and Disallowed each carry a single mode.
        /// </summary>
        [DispId(6)]
        void OnStateAllowedChanged([In]enDynamicContrastMode State);

        [DispId(7)]
        void OnStateDisallowedChanged([In]enDynamicContrastMode State);

        [DispId(8)]
        void OnError([In][MarshalAs(UnmanagedType.Error)]System.Int32 Error);

        /// <summary>
        /// DispId 1 belongs to the synchronized notification, which carries an integer.
        /// </summary>
        [DispId(1)]
        void _OnSynchronizedChanged([In]System.Int32 Value);
    };
}
