using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace Rendario.XT.Instrument.gen
{
    /// Handles the IElectronBeamLensModeControlEvents COM events and dispatches each event
    /// to the dynamically-added event handlers

    internal sealed partial class IElectronBeamLensModeControlEvents_EventProvider : IElectronBeamLensModeControlEvents_Event, IDisposable
    {
        #region IElectronBeamLensModeControlEvents_Event Members

        /// Adds the specified OnValueChanged event handler to the list of handlers to be dispatched when this event is fired
        /// <param name="eventHandler"> The event handler to be added</param>
        public void add_OnValueChanged(IElectronBeamLensModeControlEvents_OnValueChangedEventHandler eventHandler)
        {
            // Every add and remove method locks on this provider instance, so changes to the sink
            // list and the connection point never interleave between threads. Any other code that
            // locks on this object shares the same lock.
            Monitor.Enter(this);

            try
            {
                // If this is the first event handler to be added, find the connection point and get the cookie
                if (this.m_ConnectionPoint == null)
                {
                    // The connection point is found only on the first subscription, or after the
                    // last handler was removed and it was released. Init also replaces the sink
                    // list with a new, empty one.
                    this.Init();
                }

                // Create an internal event sink to subscribe to COM events
                IElectronBeamLensModeControlEvents_SinkHelper eventSinkHelper = new IElectronBeamLensModeControlEvents_SinkHelper();

                // Add the event sink to the connection point
                int cookie = 0;
                // Each handler gets its own sink and its own Advise cookie, so adding the same
                // handler twice makes two sinks, and each needs its own remove. If Advise throws,
                // the sink is never listed, but a connection point found by Init just above stays
                // held.
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);

                // Set the cookie and delegate variables on the event sink
                eventSinkHelper.m_dwCookie = cookie;
                // The sink is already advised at this point. An event that arrives before this
                // assignment sees a null delegate and is dropped by the sink's null check. A sink
                // carries only this one delegate, so it ignores every other event of the
                // interface.
                eventSinkHelper.m_OnValueChangedDelegate = eventHandler;

                // Add the event sink to the list of clients interested in receing events.
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// Removes the specified OnValueChanged event handler from the list of handlers to be dispatched when this event is fired
        /// <param name="eventHandler"> The event handler to be removed</param>
        public void remove_OnValueChanged(IElectronBeamLensModeControlEvents_OnValueChangedEventHandler eventHandler)
        {
            Monitor.Enter(this);

            try
            {
                // The list is null before the first add and after the last remove. Removing a
                // handler in either state, or one that was never added, does nothing.
                if (this.m_aEventSinkHelpers != null)
                {
                    // Search the list to find the event sink with the specified delegate
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IElectronBeamLensModeControlEvents_SinkHelper sinkHelper = (IElectronBeamLensModeControlEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        // Delegate Equals compares target and method, so a new delegate built over
                        // the same method and object still matches. Only the first matching sink
                        // is removed on each call.
                        if ((sinkHelper.m_OnValueChangedDelegate != null) && (sinkHelper.m_OnValueChangedDelegate.Equals(eventHandler)))
                        {
                            // Remove the sink from the list and unadvise the connection point
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // The sink leaves the list before Unadvise. If Unadvise throws, the
                            // sink is no longer tracked, and the lock is still released by the
                            // finally block.
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            // If this is the last event handler to be removed, release the connection
                            // point and set the connection point field to null
                            if (count == 1)
                            {
                                // count was read before RemoveAt, so a value of 1 means the list
                                // is now empty. The connection point is released only after its
                                // last sink is unadvised.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                // Clearing both fields makes the next add call Init again and
                                // start a fresh list.
                                this.m_aEventSinkHelpers = null;
                            }

                            // Leaving right after RemoveAt keeps the loop from reading shifted
                            // indexes or running past the shortened list.
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// Adds the specified OnTargetValueChanged event handler to the list of handlers to be dispatched when this event is fired
        /// <param name="eventHandler"> The event handler to be added</param>
        public void add_OnTargetValueChanged(IElectronBeamLensModeControlEvents_OnTargetValueChangedEventHandler eventHandler)
        {
            // This follows the same lock, lazy Init and per-handler sink pattern as
            // add_OnValueChanged.
            Monitor.Enter(this);

            try
            {
                // If this is the first event handler to be added, find the connection point and get the cookie
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                // Create an internal event sink to subscribe to COM events
                IElectronBeamLensModeControlEvents_SinkHelper eventSinkHelper = new IElectronBeamLensModeControlEvents_SinkHelper();

                // Add the event sink to the connection point
                int cookie = 0;
                // This is a separate cookie per handler. A second add of the same delegate creates
                // a second sink.
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);

                // Set the cookie and delegate variables on the event sink
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnTargetValueChangedDelegate = eventHandler;

                // Add the event sink to the list of clients interested in receing events.
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// Removes the specified OnTargetValueChanged event handler from the list of handlers to be dispatched when this event is fired
        /// <param name="eventHandler"> The event handler to be removed</param>
        public void remove_OnTargetValueChanged(IElectronBeamLensModeControlEvents_OnTargetValueChangedEventHandler eventHandler)
        {
            // This follows the same matching and last-sink release rules as remove_OnValueChanged.
            Monitor.Enter(this);

            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // Search the list to find the event sink with the specified delegate
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IElectronBeamLensModeControlEvents_SinkHelper sinkHelper = (IElectronBeamLensModeControlEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if ((sinkHelper.m_OnTargetValueChangedDelegate != null) && (sinkHelper.m_OnTargetValueChangedDelegate.Equals(eventHandler)))
                        {
                            // Remove the sink from the list and unadvise the connection point
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            // If this is the last event handler to be removed, release the connection
                            // point and set the connection point field to null
                            if (count == 1)
                            {
                                // count is the size before removal, so this runs only when the
                                // last sink of any event kind has gone.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
                Monitor.Exit(this);
            }
        }

        /// Adds the specified OnFinished event handler to the list of handlers to be dispatched when this event is fired
        /// <param name="eventHandler"> The event handler to be added</param>
        public void add_OnFinished(IElectronBeamLensModeControlEvents_OnFinishedEventHandler eventHandler)
        {
            // This follows the same pattern as add_OnValueChanged. The OnFinished delegate takes
            // no arguments.
            Monitor.Enter(this);

            try
            {
                // If this is the first event handler to be added, find the connection point and get the cookie
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                // Create an internal event sink to subscribe to COM events
                IElectronBeamLensModeControlEvents_SinkHelper eventSinkHelper = new IElectronBeamLensModeControlEvents_SinkHelper();

                // Add the event sink to the connection point
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);

                // Set the cookie and delegate variables on the event sink
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnFinishedDelegate = eventHandler;

                // Add the event sink to the list of clients interested in receing events.
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// Removes the specified OnFinished event handler from the list of handlers to be dispatched when this event is fired
        /// <param name="eventHandler"> The event handler to be removed</param>
        public void remove_OnFinished(IElectronBeamLensModeControlEvents_OnFinishedEventHandler eventHandler)
        {
            // This follows the same matching and last-sink release rules as remove_OnValueChanged.
            Monitor.Enter(this);

            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // Search the list to find the event sink with the specified delegate
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IElectronBeamLensModeControlEvents_SinkHelper sinkHelper = (IElectronBeamLensModeControlEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if ((sinkHelper.m_OnFinishedDelegate != null) && (sinkHelper.m_OnFinishedDelegate.Equals(eventHandler)))
                        {
                            // Remove the sink from the list and unadvise the connection point
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            // If this is the last event handler to be removed, release the connection
                            // point and set the connection point field to null
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
                Monitor.Exit(this);
            }
        }

        /// Adds the specified OnControllableChanged event handler to the list of handlers to be dispatched when this event is fired
        /// <param name="eventHandler"> The event handler to be added</param>
        public void add_OnControllableChanged(IElectronBeamLensModeControlEvents_OnControllableChangedEventHandler eventHandler)
        {
            // This follows the same pattern as add_OnValueChanged.
            Monitor.Enter(this);

            try
            {
                // If this is the first event handler to be added, find the connection point and get the cookie
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                // Create an internal event sink to subscribe to COM events
                IElectronBeamLensModeControlEvents_SinkHelper eventSinkHelper = new IElectronBeamLensModeControlEvents_SinkHelper();

                // Add the event sink to the connection point
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);

                // Set the cookie and delegate variables on the event sink
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnControllableChangedDelegate = eventHandler;

                // Add the event sink to the list of clients interested in receing events.
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// Removes the specified OnControllableChanged event handler from the list of handlers to be dispatched when this event is fired
        /// <param name="eventHandler"> The event handler to be removed</param>
        public void remove_OnControllableChanged(IElectronBeamLensModeControlEvents_OnControllableChangedEventHandler eventHandler)
        {
            // This follows the same matching and last-sink release rules as remove_OnValueChanged.
            Monitor.Enter(this);

            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // Search the list to find the event sink with the specified delegate
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IElectronBeamLensModeControlEvents_SinkHelper sinkHelper = (IElectronBeamLensModeControlEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if ((sinkHelper.m_OnControllableChangedDelegate != null) && (sinkHelper.m_OnControllableChangedDelegate.Equals(eventHandler)))
                        {
                            // Remove the sink from the list and unadvise the connection point
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            // If this is the last event handler to be removed, release the connection
                            // point and set the connection point field to null
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
                Monitor.Exit(this);
            }
        }

        /// Adds the specified OnAbortableChanged event handler to the list of handlers to be dispatched when this event is fired
        /// <param name="eventHandler"> The event handler to be added</param>
        public void add_OnAbortableChanged(IElectronBeamLensModeControlEvents_OnAbortableChangedEventHandler eventHandler)
        {
            // This follows the same pattern as add_OnValueChanged.
            Monitor.Enter(this);

            try
            {
                // If this is the first event handler to be added, find the connection point and get the cookie
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                // Create an internal event sink to subscribe to COM events
                IElectronBeamLensModeControlEvents_SinkHelper eventSinkHelper = new IElectronBeamLensModeControlEvents_SinkHelper();

                // Add the event sink to the connection point
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);

                // Set the cookie and delegate variables on the event sink
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnAbortableChangedDelegate = eventHandler;

                // Add the event sink to the list of clients interested in receing events.
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// Removes the specified OnAbortableChanged event handler from the list of handlers to be dispatched when this event is fired
        /// <param name="eventHandler"> The event handler to be removed</param>
        public void remove_OnAbortableChanged(IElectronBeamLensModeControlEvents_OnAbortableChangedEventHandler eventHandler)
        {
            // This follows the same matching and last-sink release rules as remove_OnValueChanged.
            Monitor.Enter(this);

            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // Search the list to find the event sink with the specified delegate
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IElectronBeamLensModeControlEvents_SinkHelper sinkHelper = (IElectronBeamLensModeControlEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if ((sinkHelper.m_OnAbortableChangedDelegate != null) && (sinkHelper.m_OnAbortableChangedDelegate.Equals(eventHandler)))
                        {
                            // Remove the sink from the list and unadvise the connection point
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            // If this is the last event handler to be removed, release the connection
                            // point and set the connection point field to null
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
                Monitor.Exit(this);
            }
        }

        /// Adds the specified OnStateAllowedChanged event handler to the list of handlers to be dispatched when this event is fired
        /// <param name="eventHandler"> The event handler to be added</param>
        public void add_OnStateAllowedChanged(IElectronBeamLensModeControlEvents_OnStateAllowedChangedEventHandler eventHandler)
        {
            // This follows the same pattern as add_OnValueChanged.
            Monitor.Enter(this);

            try
            {
                // If this is the first event handler to be added, find the connection point and get the cookie
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                // Create an internal event sink to subscribe to COM events
                IElectronBeamLensModeControlEvents_SinkHelper eventSinkHelper = new IElectronBeamLensModeControlEvents_SinkHelper();

                // Add the event sink to the connection point
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);

                // Set the cookie and delegate variables on the event sink
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnStateAllowedChangedDelegate = eventHandler;

                // Add the event sink to the list of clients interested in receing events.
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// Removes the specified OnStateAllowedChanged event handler from the list of handlers to be dispatched when this event is fired
        /// <param name="eventHandler"> The event handler to be removed</param>
        public void remove_OnStateAllowedChanged(IElectronBeamLensModeControlEvents_OnStateAllowedChangedEventHandler eventHandler)
        {
            // This follows the same matching and last-sink release rules as remove_OnValueChanged.
            Monitor.Enter(this);

            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // Search the list to find the event sink with the specified delegate
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IElectronBeamLensModeControlEvents_SinkHelper sinkHelper = (IElectronBeamLensModeControlEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if ((sinkHelper.m_OnStateAllowedChangedDelegate != null) && (sinkHelper.m_OnStateAllowedChangedDelegate.Equals(eventHandler)))
                        {
                            // Remove the sink from the list and unadvise the connection point
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            // If this is the last event handler to be removed, release the connection
                            // point and set the connection point field to null
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
                Monitor.Exit(this);
            }
        }

        /// Adds the specified OnStateDisallowedChanged event handler to the list of handlers to be dispatched when this event is fired
        /// <param name="eventHandler"> The event handler to be added</param>
        public void add_OnStateDisallowedChanged(IElectronBeamLensModeControlEvents_OnStateDisallowedChangedEventHandler eventHandler)
        {
            // This follows the same pattern as add_OnValueChanged.
            Monitor.Enter(this);

            try
            {
                // If this is the first event handler to be added, find the connection point and get the cookie
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                // Create an internal event sink to subscribe to COM events
                IElectronBeamLensModeControlEvents_SinkHelper eventSinkHelper = new IElectronBeamLensModeControlEvents_SinkHelper();

                // Add the event sink to the connection point
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);

                // Set the cookie and delegate variables on the event sink
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnStateDisallowedChangedDelegate = eventHandler;

                // Add the event sink to the list of clients interested in receing events.
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// Removes the specified OnStateDisallowedChanged event handler from the list of handlers to be dispatched when this event is fired
        /// <param name="eventHandler"> The event handler to be removed</param>
        public void remove_OnStateDisallowedChanged(IElectronBeamLensModeControlEvents_OnStateDisallowedChangedEventHandler eventHandler)
        {
            // This follows the same matching and last-sink release rules as remove_OnValueChanged.
            Monitor.Enter(this);

            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // Search the list to find the event sink with the specified delegate
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IElectronBeamLensModeControlEvents_SinkHelper sinkHelper = (IElectronBeamLensModeControlEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if ((sinkHelper.m_OnStateDisallowedChangedDelegate != null) && (sinkHelper.m_OnStateDisallowedChangedDelegate.Equals(eventHandler)))
                        {
                            // Remove the sink from the list and unadvise the connection point
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            // If this is the last event handler to be removed, release the connection
                            // point and set the connection point field to null
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
                Monitor.Exit(this);
            }
        }

        /// Adds the specified OnError event handler to the list of handlers to be dispatched when this event is fired
        /// <param name="eventHandler"> The event handler to be added</param>
        public void add_OnError(IElectronBeamLensModeControlEvents_OnErrorEventHandler eventHandler)
        {
            // This follows the same pattern as add_OnValueChanged.
            Monitor.Enter(this);

            try
            {
                // If this is the first event handler to be added, find the connection point and get the cookie
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                // Create an internal event sink to subscribe to COM events
                IElectronBeamLensModeControlEvents_SinkHelper eventSinkHelper = new IElectronBeamLensModeControlEvents_SinkHelper();

                // Add the event sink to the connection point
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);

                // Set the cookie and delegate variables on the event sink
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnErrorDelegate = eventHandler;

                // Add the event sink to the list of clients interested in receing events.
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// Removes the specified OnError event handler from the list of handlers to be dispatched when this event is fired
        /// <param name="eventHandler"> The event handler to be removed</param>
        public void remove_OnError(IElectronBeamLensModeControlEvents_OnErrorEventHandler eventHandler)
        {
            // This follows the same matching and last-sink release rules as remove_OnValueChanged.
            Monitor.Enter(this);

            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // Search the list to find the event sink with the specified delegate
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IElectronBeamLensModeControlEvents_SinkHelper sinkHelper = (IElectronBeamLensModeControlEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if ((sinkHelper.m_OnErrorDelegate != null) && (sinkHelper.m_OnErrorDelegate.Equals(eventHandler)))
                        {
                            // Remove the sink from the list and unadvise the connection point
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            // If this is the last event handler to be removed, release the connection
                            // point and set the connection point field to null
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
                Monitor.Exit(this);
            }
        }

        /// Adds the specified _OnSynchronizedChanged event handler to the list of handlers to be dispatched when this event is fired
        /// <param name="eventHandler"> The event handler to be added</param>
        public void add__OnSynchronizedChanged(IElectronBeamLensModeControlEvents__OnSynchronizedChangedEventHandler eventHandler)
        {
            // This follows the same pattern as add_OnValueChanged, with the name keeping its
            // leading underscore.
            Monitor.Enter(this);

            try
            {
                // If this is the first event handler to be added, find the connection point and get the cookie
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                // Create an internal event sink to subscribe to COM events
                IElectronBeamLensModeControlEvents_SinkHelper eventSinkHelper = new IElectronBeamLensModeControlEvents_SinkHelper();

                // Add the event sink to the connection point
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);

                // Set the cookie and delegate variables on the event sink
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m__OnSynchronizedChangedDelegate = eventHandler;

                // Add the event sink to the list of clients interested in receing events.
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// Removes the specified _OnSynchronizedChanged event handler from the list of handlers to be dispatched when this event is fired
        /// <param name="eventHandler"> The event handler to be removed</param>
        public void remove__OnSynchronizedChanged(IElectronBeamLensModeControlEvents__OnSynchronizedChangedEventHandler eventHandler)
        {
            // This follows the same matching and last-sink release rules as remove_OnValueChanged.
            Monitor.Enter(this);

            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // Search the list to find the event sink with the specified delegate
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IElectronBeamLensModeControlEvents_SinkHelper sinkHelper = (IElectronBeamLensModeControlEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if ((sinkHelper.m__OnSynchronizedChangedDelegate != null) && (sinkHelper.m__OnSynchronizedChangedDelegate.Equals(eventHandler)))
                        {
                            // Remove the sink from the list and unadvise the connection point
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            // If this is the last event handler to be removed, release the connection
                            // point and set the connection point field to null
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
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
                Monitor.Exit(this);
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// The cast throws InvalidCastException if the object does not expose
        /// IConnectionPointContainer. The connection point itself is looked up only on the first
        /// add.
        /// </summary>
        public IElectronBeamLensModeControlEvents_EventProvider(Object objectWithConnectionPoint)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer)objectWithConnectionPoint;
        }

        #endregion

        #region Helpers

        /// Called from each method that modifies the event sink collection to find the connection point and get an advise cookie the first time a sink is added
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            // This is the interface ID of the event interface, used to look up its connection
            // point. It must stay byte-for-byte identical, or FindConnectionPoint will fail.
            Guid g = new Guid(new byte[] { 0xD8, 0x16, 0x22, 0x53, 0x30, 0xC7, 0xF6, 0x43, 0x93, 0x6C, 0xD1, 0x27, 0xC7, 0xB9, 0x24, 0xA8 });
            // FindConnectionPoint fails through COM interop if the source object has no connection
            // point for this ID.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            // All sinks share this single connection point. The list is recreated here and dropped
            // to null only after the last remove.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        // The connection point container containing the connection depoint
        private IConnectionPointContainer m_ConnectionPointContainer;

        // List of active EventSink objects
        private ArrayList m_aEventSinkHelpers;

        // The connection point
        private IConnectionPoint m_ConnectionPoint;

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IElectronBeamLensModeControlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
