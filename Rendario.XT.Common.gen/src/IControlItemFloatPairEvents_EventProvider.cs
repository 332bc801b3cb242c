/*
 * Connects a COM object's IControlItemFloatPairEvents event source to .NET delegates, using the
 * COM connection-point mechanism. The provider holds the object's IConnectionPointContainer. The
 * first add_ call looks up the connection point. Every add_ call then creates a new
 * IControlItemFloatPairEvents_SinkHelper, registers it with Advise, stores the returned cookie and
 * one delegate in it, and keeps it in a list. Each remove_ call finds the first sink holding an
 * equal delegate for that event, Unadvises its cookie and, if it was the last sink, releases the
 * connection point so the next add_ starts over. Every add_, remove_ and Dispose call locks the
 * provider instance, so list changes and Advise/Unadvise calls never interleave.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    internal sealed partial class IControlItemFloatPairEvents_EventProvider : IControlItemFloatPairEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and never cleared. Init asks it for the connection point
        /// each time the provider reconnects after the last handler was removed.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Holds one sink helper per subscribed handler, in the order they were added. It is null
        /// before the first add_ and after the last sink is removed or Dispose runs. Init is the
        /// only place that creates it.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null means not connected, and every add_ method uses that as its cue to call Init. It is
        /// set back to null in the same steps that null the sink list, so the two fields become
        /// null together.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the event interface and starts a new empty sink list.
        /// If FindConnectionPoint throws, neither field is assigned: the exception leaves the
        /// calling add_ method after its lock is released, and the next add_ tries Init again.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint;
            connectionPoint = null;
            // The 16-byte table is turned into the interface identifier that FindConnectionPoint
            // needs. It is rebuilt on every Init call.
            System.Guid tmpGuid = new System.Guid(new byte[] {
                    114,
                    240,
                    50,
                    189,
                    139,
                    210,
                    135,
                    72,
                    167,
                    20,
                    72,
                    126,
                    247,
                    244,
                    255,
                    44});
            // FindConnectionPoint takes the identifier by ref, so it must be held in a local
            // variable.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            // Replacing the list here is harmless, because Init only runs when the connection
            // point is null, and the sink list is null in every such state reached through the
            // code shown.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Add handler
        ///
        /// </summary>
        public void add_OnFinished(IControlItemFloatPairEvents_OnFinishedEventHandler handler)
        {
            // Monitor.Enter(this) takes the same lock as lock(this) in Dispose, so subscribing,
            // unsubscribing and disposing are mutually exclusive on one provider.
            System.Threading.Monitor.Enter(this);
            try
            {
                // This lazy connect means a provider that never gets a handler never queries the
                // container.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                // A new sink is made for every handler, even one already subscribed. Adding the
                // same delegate twice gives two sinks with two cookies, and the handler runs twice
                // per event.
                IControlItemFloatPairEvents_SinkHelper tmpSinkHelper = new IControlItemFloatPairEvents_SinkHelper();
                int tmpCookie = 0;
                // Advise runs before the delegate is stored. An event the source raises in between
                // reaches a sink whose delegate fields are all null and is ignored. If Advise
                // throws, the sink is never added to the list.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                // The cookie is the only key Unadvise accepts, so remove_ and Dispose depend on it
                // being stored on the sink.
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_OnFinishedDelegate = handler;
                // The sink joins the list only after Advise succeeded, so every sink in the list
                // holds a live cookie.
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                // Exit runs in finally, so an exception from Init or Advise never leaves the
                // provider locked.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Remove handler
        ///
        /// </summary>
        public void remove_OnFinished(IControlItemFloatPairEvents_OnFinishedEventHandler handler)
        {
            // Unsubscribes one registration of handler from OnFinished. A handler that was never
            // added, or a provider with no sinks, leaves everything unchanged without error.
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null list means nothing is subscribed, either because no add_ has run yet or
                // because the last sink was removed.
                if ((this.m_aEventSinkHelpers != null))
                {
                    // count is read before RemoveAt and is not updated afterwards. The loop stays
                    // within bounds only because it breaks right after the removal.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1))
                    {
                        IControlItemFloatPairEvents_SinkHelper tmpEventSinkHelper = ((IControlItemFloatPairEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Only sinks created by add_OnFinished have this field set, so sinks for
                        // other events are skipped. Equals is delegate equality: the same method
                        // on the same target. A new delegate built from the same method therefore
                        // matches.
                        if (((tmpEventSinkHelper.m_OnFinishedDelegate != null)
                                    && (tmpEventSinkHelper.m_OnFinishedDelegate.Equals(handler) == true)))
                        {
                            // Only the first matching sink is removed. A handler added twice needs
                            // two remove_ calls.
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // Unadvise uses the cookie saved in add_OnFinished, so the source
                            // stops calling this sink.
                            this.m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                            // count still holds the size before removal, so 1 means the list is
                            // now empty. With two sinks, count is 2 and the connection point stays
                            // open for the remaining one.
                            if ((count == 1))
                            {
                                // ReleaseComObject drops this runtime wrapper's reference to the
                                // connection point. Nulling the fields afterwards makes the next
                                // add_ call run Init again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Stopping here keeps index from reaching past the shortened list.
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Add handler
        ///
        /// </summary>
        public void add_OnControllableChanged(IControlItemFloatPairEvents_OnControllableChangedEventHandler handler)
        {
            // Works like add_OnFinished, but the new sink carries an OnControllableChanged
            // delegate. Each sink is advised on its own, so the source calls every advised sink
            // for every event. Each sink forwards only the event whose delegate it holds.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                // Because one connection point serves all event kinds, this sink shares
                // m_aEventSinkHelpers with the sinks created by the other add_ methods.
                IControlItemFloatPairEvents_SinkHelper tmpSinkHelper = new IControlItemFloatPairEvents_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                // The cookie was already stored before the delegate. Until this line, a value
                // change from the source passes through this sink unhandled.
                tmpSinkHelper.m_OnControllableChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Remove handler
        ///
        /// </summary>
        public void remove_OnControllableChanged(IControlItemFloatPairEvents_OnControllableChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Same unsubscribe steps as remove_OnFinished, matched on the
                // OnControllableChanged field only.
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1))
                    {
                        IControlItemFloatPairEvents_SinkHelper tmpEventSinkHelper = ((IControlItemFloatPairEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // A sink made for another event has null here, so the same delegate object
                        // subscribed to a different event is never removed by this method.
                        if (((tmpEventSinkHelper.m_OnControllableChangedDelegate != null)
                                    && (tmpEventSinkHelper.m_OnControllableChangedDelegate.Equals(handler) == true)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                            // Removing the last sink of any event kind closes the connection
                            // point, whichever add_ method created that sink.
                            if ((count == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Add handler
        ///
        /// </summary>
        public void add_OnAbortableChanged(IControlItemFloatPairEvents_OnAbortableChangedEventHandler handler)
        {
            // Subscribes a handler for OnAbortableChanged by giving it its own advised sink under
            // the provider lock.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IControlItemFloatPairEvents_SinkHelper tmpSinkHelper = new IControlItemFloatPairEvents_SinkHelper();
                int tmpCookie = 0;
                // Each Advise gives a separate cookie. Three subscribed handlers mean three sinks
                // and three cookies on the same connection point.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_OnAbortableChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Remove handler
        ///
        /// </summary>
        public void remove_OnAbortableChanged(IControlItemFloatPairEvents_OnAbortableChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // If the list is null, the method returns without touching the connection point,
                // which is also null in that state.
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1))
                    {
                        IControlItemFloatPairEvents_SinkHelper tmpEventSinkHelper = ((IControlItemFloatPairEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((tmpEventSinkHelper.m_OnAbortableChangedDelegate != null)
                                    && (tmpEventSinkHelper.m_OnAbortableChangedDelegate.Equals(handler) == true)))
                        {
                            // The sink is taken out of the list before Unadvise runs. If Unadvise
                            // throws, the sink is already gone and the lock is still released by
                            // the finally block.
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                            if ((count == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Add handler
        ///
        /// </summary>
        public void add_OnValueChanged(IControlItemFloatPairEvents_OnValueChangedEventHandler handler)
        {
            // Subscribes a handler for OnValueChanged. The sink's OnValueChanged forwards both the
            // value and its timestamp to this handler.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IControlItemFloatPairEvents_SinkHelper tmpSinkHelper = new IControlItemFloatPairEvents_SinkHelper();
                int tmpCookie = 0;
                // If this is the first subscription, m_ConnectionPoint was just filled by Init.
                // Otherwise the existing connection point and list are reused.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_OnValueChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Remove handler
        ///
        /// </summary>
        public void remove_OnValueChanged(IControlItemFloatPairEvents_OnValueChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    // A linear scan: removal costs time in proportion to the number of subscribed
                    // sinks across all event kinds.
                    for (int index = 0; (index < count); index = (index + 1))
                    {
                        IControlItemFloatPairEvents_SinkHelper tmpEventSinkHelper = ((IControlItemFloatPairEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((tmpEventSinkHelper.m_OnValueChangedDelegate != null)
                                    && (tmpEventSinkHelper.m_OnValueChangedDelegate.Equals(handler) == true)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                            // Example: sinks for OnValueChanged and OnError are subscribed, and
                            // this call removes the OnValueChanged one. count was 2, so only the
                            // sink is unadvised and the connection point stays open.
                            if ((count == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Add handler
        ///
        /// </summary>
        public void add_OnTargetValueChanged(IControlItemFloatPairEvents_OnTargetValueChangedEventHandler handler)
        {
            // Subscribes a handler for OnTargetValueChanged, following the same lock, lazy Init,
            // Advise and store steps as the other add_ methods.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IControlItemFloatPairEvents_SinkHelper tmpSinkHelper = new IControlItemFloatPairEvents_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Only this field is set, so the sink ignores every other event it receives.
                tmpSinkHelper.m_OnTargetValueChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Remove handler
        ///
        /// </summary>
        public void remove_OnTargetValueChanged(IControlItemFloatPairEvents_OnTargetValueChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1))
                    {
                        IControlItemFloatPairEvents_SinkHelper tmpEventSinkHelper = ((IControlItemFloatPairEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Matching goes by delegate equality, not by reference, so a separately
                        // created delegate with the same method and target also matches.
                        if (((tmpEventSinkHelper.m_OnTargetValueChangedDelegate != null)
                                    && (tmpEventSinkHelper.m_OnTargetValueChangedDelegate.Equals(handler) == true)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                            if ((count == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Add handler
        ///
        /// </summary>
        public void add_OnMeasuredValueChanged(IControlItemFloatPairEvents_OnMeasuredValueChangedEventHandler handler)
        {
            // Subscribes a handler for OnMeasuredValueChanged through a new advised sink.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IControlItemFloatPairEvents_SinkHelper tmpSinkHelper = new IControlItemFloatPairEvents_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_OnMeasuredValueChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Remove handler
        ///
        /// </summary>
        public void remove_OnMeasuredValueChanged(IControlItemFloatPairEvents_OnMeasuredValueChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1))
                    {
                        IControlItemFloatPairEvents_SinkHelper tmpEventSinkHelper = ((IControlItemFloatPairEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Only the OnMeasuredValueChanged field is compared, so sinks for other
                        // events are never removed here.
                        if (((tmpEventSinkHelper.m_OnMeasuredValueChangedDelegate != null)
                                    && (tmpEventSinkHelper.m_OnMeasuredValueChangedDelegate.Equals(handler) == true)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                            if ((count == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Add handler
        ///
        /// </summary>
        public void add_OnLogicalLimitsChanged(IControlItemFloatPairEvents_OnLogicalLimitsChangedEventHandler handler)
        {
            // Subscribes a handler for OnLogicalLimitsChanged. Its sink forwards the four limit
            // values the source passes.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IControlItemFloatPairEvents_SinkHelper tmpSinkHelper = new IControlItemFloatPairEvents_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                // The stored delegate receives minValue, maxValue, hysteresis and sensitivity, in
                // the order the sink receives them.
                tmpSinkHelper.m_OnLogicalLimitsChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Remove handler
        ///
        /// </summary>
        public void remove_OnLogicalLimitsChanged(IControlItemFloatPairEvents_OnLogicalLimitsChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1))
                    {
                        IControlItemFloatPairEvents_SinkHelper tmpEventSinkHelper = ((IControlItemFloatPairEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((tmpEventSinkHelper.m_OnLogicalLimitsChangedDelegate != null)
                                    && (tmpEventSinkHelper.m_OnLogicalLimitsChangedDelegate.Equals(handler) == true)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                            // When this removes the only sink, the connection point is released
                            // and both fields are set to null. Later remove_ calls then return at
                            // the null-list check.
                            if ((count == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Add handler
        ///
        /// </summary>
        public void add__OnHysteresisChanged(IControlItemFloatPairEvents__OnHysteresisChangedEventHandler handler)
        {
            // Subscribes a handler for _OnHysteresisChanged. The leading underscore is part of the
            // event name and of the sink field m__OnHysteresisChangedDelegate.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IControlItemFloatPairEvents_SinkHelper tmpSinkHelper = new IControlItemFloatPairEvents_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m__OnHysteresisChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Remove handler
        ///
        /// </summary>
        public void remove__OnHysteresisChanged(IControlItemFloatPairEvents__OnHysteresisChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1))
                    {
                        IControlItemFloatPairEvents_SinkHelper tmpEventSinkHelper = ((IControlItemFloatPairEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // The double underscore in the field name matches the sink helper's
                        // declaration.
                        if (((tmpEventSinkHelper.m__OnHysteresisChangedDelegate != null)
                                    && (tmpEventSinkHelper.m__OnHysteresisChangedDelegate.Equals(handler) == true)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                            if ((count == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Add handler
        ///
        /// </summary>
        public void add_OnError(IControlItemFloatPairEvents_OnErrorEventHandler handler)
        {
            // Subscribes a handler for OnError. The sink passes the integer value it receives to
            // the handler unchanged.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IControlItemFloatPairEvents_SinkHelper tmpSinkHelper = new IControlItemFloatPairEvents_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_OnErrorDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Remove handler
        ///
        /// </summary>
        public void remove_OnError(IControlItemFloatPairEvents_OnErrorEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1))
                    {
                        IControlItemFloatPairEvents_SinkHelper tmpEventSinkHelper = ((IControlItemFloatPairEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Only sinks made by add_OnError have this field set.
                        if (((tmpEventSinkHelper.m_OnErrorDelegate != null)
                                    && (tmpEventSinkHelper.m_OnErrorDelegate.Equals(handler) == true)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                            if ((count == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Add handler
        ///
        /// </summary>
        public void add__OnSynchronizedChanged(IControlItemFloatPairEvents__OnSynchronizedChangedEventHandler handler)
        {
            // Subscribes a handler for _OnSynchronizedChanged, whose sink forwards a single bool.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IControlItemFloatPairEvents_SinkHelper tmpSinkHelper = new IControlItemFloatPairEvents_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m__OnSynchronizedChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Remove handler
        ///
        /// </summary>
        public void remove__OnSynchronizedChanged(IControlItemFloatPairEvents__OnSynchronizedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1))
                    {
                        IControlItemFloatPairEvents_SinkHelper tmpEventSinkHelper = ((IControlItemFloatPairEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((tmpEventSinkHelper.m__OnSynchronizedChangedDelegate != null)
                                    && (tmpEventSinkHelper.m__OnSynchronizedChangedDelegate.Equals(handler) == true)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // The cookie identifies only this sink, so other handlers on the same
                            // connection point keep receiving events.
                            this.m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                            if ((count == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Add handler
        ///
        /// </summary>
        public void add__OnSensitivityChanged(IControlItemFloatPairEvents__OnSensitivityChangedEventHandler handler)
        {
            // Subscribes a handler for _OnSensitivityChanged. Its sink forwards the value and its
            // timestamp.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IControlItemFloatPairEvents_SinkHelper tmpSinkHelper = new IControlItemFloatPairEvents_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m__OnSensitivityChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Remove handler
        ///
        /// </summary>
        public void remove__OnSensitivityChanged(IControlItemFloatPairEvents__OnSensitivityChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1))
                    {
                        IControlItemFloatPairEvents_SinkHelper tmpEventSinkHelper = ((IControlItemFloatPairEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((tmpEventSinkHelper.m__OnSensitivityChangedDelegate != null)
                                    && (tmpEventSinkHelper.m__OnSensitivityChangedDelegate.Equals(handler) == true)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                            // A count of 1 before removal means this was the final sink of any
                            // kind. Releasing here leaves the provider in the same state as a new
                            // one.
                            if ((count == 1))
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Stores the event source as a connection-point container without contacting it. For a COM
        /// object the cast queries for IConnectionPointContainer and throws InvalidCastException if
        /// the object doesn't support it. A null container is stored as null, and the first add_
        /// then fails in Init.
        /// </summary>
        public IControlItemFloatPairEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Unadvises every remaining sink and releases the connection point, under the same lock
        /// that add_ and remove_ methods use. A second call finds the connection point null and
        /// only repeats SuppressFinalize.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    // Each stored cookie is revoked so the source stops calling back into the
                    // sinks before the connection point is released.
                    foreach (IControlItemFloatPairEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // Done after all Unadvise calls, because those calls need the connection point
                    // still alive.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    // With both fields null, a later add_ call runs Init again and reconnects
                    // through the stored container.
                    this.m_aEventSinkHelpers = null;
                }
            }
            // Called outside the lock and on every call, including when nothing was connected.
            System.GC.SuppressFinalize(this);
        }
    }
}
