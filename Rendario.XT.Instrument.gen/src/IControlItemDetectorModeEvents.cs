/*
 * Declares the dispatch sink for a detector mode control item and a COM-hidden .NET delegate for
 * each of its notifications with a matching parameter. The item reports its current and target
 * mode, changes in whether it is controllable or abortable, single modes becoming allowed or
 * disallowed, completion, errors as HRESULT integers, and an integer synchronized value.
 */
using System;
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
   [ComVisible(false)]
   public delegate void IControlItemDetectorModeEvents_OnAbortableChangedEventHandler([In]System.Boolean Value);

   [ComVisible(false)]
   public delegate void IControlItemDetectorModeEvents_OnControllableChangedEventHandler([In]System.Boolean Value);

   [ComVisible(false)]
   public delegate void IControlItemDetectorModeEvents_OnErrorEventHandler([In][MarshalAs(UnmanagedType.Error)]System.Int32 Error);

   [ComVisible(false)]
   public delegate void IControlItemDetectorModeEvents_OnFinishedEventHandler();

   /// <summary>
   /// Allowed and disallowed changes each carry one enDetectorMode, so a handler learns of changes
   /// one mode at a time.
   /// </summary>
   [ComVisible(false)]
   public delegate void IControlItemDetectorModeEvents_OnStateAllowedChangedEventHandler([In]enDetectorMode State);

   [ComVisible(false)]
   public delegate void IControlItemDetectorModeEvents_OnStateDisallowedChangedEventHandler([In]enDetectorMode State);

   [ComVisible(false)]
   public delegate void IControlItemDetectorModeEvents_OnTargetValueChangedEventHandler([In]enDetectorMode State);

   [ComVisible(false)]
   public delegate void IControlItemDetectorModeEvents_OnValueChangedEventHandler([In]enDetectorMode State);

   /// <summary>
   /// Unlike the Boolean handlers above, this one takes an Int32, matching _OnSynchronizedChanged.
   /// </summary>
   [ComVisible(false)]
   public delegate void IControlItemDetectorModeEvents__OnSynchronizedChangedEventHandler([In]System.Int32 Value);

   /// <summary>
   /// Calls are routed by DispId, not by declaration order. For example, DispId 1 reaches
   /// _OnSynchronizedChanged and DispId 9 reaches OnFinished, so renumbering sends each event to
   /// the wrong method.
   /// </summary>
   [ComImport()]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("C79288F9-F73F-4A95-965A-7AF5492CE4B7")]
   [TypeLibType(4096)]
   public interface IControlItemDetectorModeEvents
   {
        [DispId(4)]
        void OnValueChanged([In]enDetectorMode State);

        [DispId(5)]
        void OnTargetValueChanged([In]enDetectorMode State);

        [DispId(9)]
        void OnFinished();

        [DispId(2)]
        void OnControllableChanged([In]System.Boolean Value);

        [DispId(3)]
        void OnAbortableChanged([In]System.Boolean Value);

        [DispId(6)]
        void OnStateAllowedChanged([In]enDetectorMode State);

        [DispId(7)]
        void OnStateDisallowedChanged([In]enDetectorMode State);

        [DispId(8)]
        void OnError([In][MarshalAs(UnmanagedType.Error)]System.Int32 Error);

        [DispId(1)]
        void _OnSynchronizedChanged([In]System.Int32 Value);
    };
}
