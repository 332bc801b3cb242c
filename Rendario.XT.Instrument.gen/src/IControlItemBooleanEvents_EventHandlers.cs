/*
 * Declares COM-hidden .NET delegate shapes for the events of a boolean control item. Value, target
 * value, controllable, abortable and synchronized each arrive as a Boolean, and finished takes no
 * argument.
 */
using System;
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
   [ComVisible(false)]
   public delegate void IControlItemBooleanEvents_OnAbortableChangedEventHandler([In]System.Boolean Abortable);

   [ComVisible(false)]
   public delegate void IControlItemBooleanEvents_OnControllableChangedEventHandler([In]System.Boolean Controllable);

   /// <summary>
   /// UnmanagedType.Error marks the integer as an HRESULT, so the handler gets the error code
   /// itself and no exception is thrown.
   /// </summary>
   [ComVisible(false)]
   public delegate void IControlItemBooleanEvents_OnErrorEventHandler([In][MarshalAs(UnmanagedType.Error)]System.Int32 Error);

   [ComVisible(false)]
   public delegate void IControlItemBooleanEvents_OnFinishedEventHandler();

   [ComVisible(false)]
   public delegate void IControlItemBooleanEvents_OnTargetValueChangedEventHandler([In]System.Boolean Value);

   [ComVisible(false)]
   public delegate void IControlItemBooleanEvents_OnValueChangedEventHandler([In]System.Boolean Value);

   [ComVisible(false)]
   public delegate void IControlItemBooleanEvents__OnSynchronizedChangedEventHandler([In]System.Boolean Synchronized);

}
