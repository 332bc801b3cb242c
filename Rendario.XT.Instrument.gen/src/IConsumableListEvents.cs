/*
 * Declares the dispatch sink for consumable list changes and a COM-hidden delegate for each
 * notification. Every call carries only the entry's cookie, so a handler reads the details back
 * through IConsumableList.GetState.
 */
using System;
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
   [ComVisible(false)]
   public delegate void IConsumableListEvents_OnConsumableListEntryAddedEventHandler([In]System.Int32 Cookie);

   [ComVisible(false)]
   public delegate void IConsumableListEvents_OnConsumableListEntryRetractedEventHandler([In]System.Int32 Cookie);

   [ComVisible(false)]
   public delegate void IConsumableListEvents_OnConsumableListEntryTickEventHandler([In]System.Int32 Cookie);

   [ComVisible(false)]
   public delegate void IConsumableListEvents_OnConsumableListEntryUpdatedEventHandler([In]System.Int32 Cookie);

   [ComImport()]
   [TypeLibType(4096)]
   [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
   [Guid("10E9AA35-BFAF-4273-A75C-73FF48D2C923")]
   public interface IConsumableListEvents
   {
        /// <summary>
        /// DispIds 1 to 4 choose the method on each call. The sink's declaration order differs from
        /// the order of the delegates, and that difference has no effect.
        /// </summary>
        [DispId(1)]
        void OnConsumableListEntryAdded([In]System.Int32 Cookie);

        [DispId(2)]
        void OnConsumableListEntryUpdated([In]System.Int32 Cookie);

        [DispId(3)]
        void OnConsumableListEntryRetracted([In]System.Int32 Cookie);

        [DispId(4)]
        void OnConsumableListEntryTick([In]System.Int32 Cookie);
    };
}
