/*
 * Declares the dispatch sink for a detector type control item, together with a COM-hidden delegate
 * for each notification. The notifications cover the current and requested type, controllable and
 * abortable changes, types one at a time becoming allowed or disallowed, completion, HRESULT
 * errors, and an integer synchronized value. The DispId layout matches
 * IControlItemDetectorModeEvents.
 */
using System;
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
   [ComVisible(false)]
   public delegate void IControlItemDetectorTypeEvents_OnAbortableChangedEventHandler([In]System.Boolean Value);

   [ComVisible(false)]
   public delegate void IControlItemDetectorTypeEvents_OnControllableChangedEventHandler([In]System.Boolean Value);

   [ComVisible(false)]
   public delegate void IControlItemDetectorTypeEvents_OnErrorEventHandler([In][MarshalAs(UnmanagedType.Error)]System.Int32 Error);

   [ComVisible(false)]
   public delegate void IControlItemDetectorTypeEvents_OnFinishedEventHandler();

   /// <summary>
   /// Each allowed or disallowed change names a single enDetectorType.
   /// </summary>
   [ComVisible(false)]
   public delegate void IControlItemDetectorTypeEvents_OnStateAllowedChangedEventHandler([In]enDetectorType State);

   [ComVisible(false)]
   public delegate void IControlItemDetectorTypeEvents_OnStateDisallowedChangedEventHandler([In]enDetectorType State);

   [ComVisible(false)]
   public delegate void IControlItemDetectorTypeEvents_OnTargetValueChangedEventHandler([In]enDetectorType State);

   [ComVisible(false)]
   public delegate void IControlItemDetectorTypeEvents_OnValueChangedEventHandler([In]enDetectorType State);

   /// <summary>
   /// The synchronized handler takes an Int32, while abortable and controllable take Booleans.
   /// </summary>
   [ComVisible(false)]
   public delegate void IControlItemDetectorTypeEvents__OnSynchronizedChangedEventHandler([In]System.Int32 Value);

   /// <summary>
   /// Dispatch calls pick their method by DispId. Here 4 means value, 5 target value, 9 finished
   /// and 1 synchronized, and changing these numbers sends events to the wrong handler.
   /// </summary>
   [ComImport()]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [TypeLibType(4096)]
   [Guid("A17D4561-EF7F-45B5-B4C0-759E8EFC3920")]
   public interface IControlItemDetectorTypeEvents
   {
        [DispId(4)]
        void OnValueChanged([In]enDetectorType State);

        [DispId(5)]
        void OnTargetValueChanged([In]enDetectorType State);

        [DispId(9)]
        void OnFinished();

        [DispId(2)]
        void OnControllableChanged([In]System.Boolean Value);

        [DispId(3)]
        void OnAbortableChanged([In]System.Boolean Value);

        [DispId(6)]
        void OnStateAllowedChanged([In]enDetectorType State);

        [DispId(7)]
        void OnStateDisallowedChanged([In]enDetectorType State);

        [DispId(8)]
        void OnError([In][MarshalAs(UnmanagedType.Error)]System.Int32 Error);

        [DispId(1)]
        void _OnSynchronizedChanged([In]System.Int32 Value);
    };
}
