/*
 * Connects a COM object's IParameterStringEvents event source to .NET delegates for two events,
 * OnValueChanged and OnAccessibleChanged. The first add_ call finds the connection point. Each
 * handler then gets its own IParameterStringEvents_SinkHelper, registered with Advise, whose
 * cookie is kept on the sink. Removal matches by delegate equality, Unadvises that sink, and
 * releases the connection point once the last sink is gone. Dispose unadvises every remaining
 * sink. All of these steps run under a lock on the provider instance.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    internal sealed partial class IParameterStringEvents_EventProvider : IParameterStringEvents_Event, IDisposable
    {
        /// <summary>
        /// Set only by the constructor and consulted by Init whenever the provider has to
        /// reconnect.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// One sink per subscription, shared by both events. It is null whenever the connection
        /// point is null.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the connection point for the string-parameter event interface and starts an empty
        /// sink list. If FindConnectionPoint throws, both fields stay null and a later add_ call
        /// retries.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint;
            connectionPoint = null;
            // The 16-byte table becomes the interface identifier passed to FindConnectionPoint,
            // and it is rebuilt on each Init call.
            System.Guid tmpGuid = new System.Guid(new byte[] {
                    40,
                    69,
                    82,
                    89,
                    103,
                    180,
                    220,
                    64,
                    191,
                    35,
                    143,
                    165,
                    199,
                    221,
                    66,
                    46});
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Add handler
        ///
        /// </summary>
        public void add_OnValueChanged(IParameterStringEvents_OnValueChangedEventHandler handler)
        {
            // Monitor.Enter(this) shares its lock with Dispose's lock(this), so sink registration
            // and teardown never overlap.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IParameterStringEvents_SinkHelper tmpSinkHelper = new IParameterStringEvents_SinkHelper();
                int tmpCookie = 0;
                // Advise runs before the handler is stored. An event arriving in between reaches a
                // sink with no delegate and is dropped. If Advise throws, no sink is recorded.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_OnValueChangedDelegate = handler;
                // Adding the same handler twice records two sinks, and each event then calls it
                // twice.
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
        public void remove_OnValueChanged(IParameterStringEvents_OnValueChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null list means there are no subscriptions, so there is nothing to remove and
                // no error.
                if ((this.m_aEventSinkHelpers != null))
                {
                    // count is the size before removal. It is compared with 1 after RemoveAt to
                    // tell whether the list just became empty.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1))
                    {
                        IParameterStringEvents_SinkHelper tmpEventSinkHelper = ((IParameterStringEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((tmpEventSinkHelper.m_OnValueChangedDelegate != null)
                                    && (tmpEventSinkHelper.m_OnValueChangedDelegate.Equals(handler) == true)))
                        {
                            // Only the first sink whose OnValueChanged delegate equals handler is
                            // removed, and the loop breaks right after, so the stale count is
                            // never used as an index.
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                            // Example: with one OnValueChanged and one OnAccessibleChanged sink,
                            // removing either leaves count at 2, so the connection point stays
                            // open.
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
        public void add_OnAccessibleChanged(IParameterStringEvents_OnAccessibleChangedEventHandler handler)
        {
            // Subscribes a handler for OnAccessibleChanged using the same steps as
            // add_OnValueChanged, but stores the handler in the sink's OnAccessibleChanged field.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IParameterStringEvents_SinkHelper tmpSinkHelper = new IParameterStringEvents_SinkHelper();
                int tmpCookie = 0;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_OnAccessibleChangedDelegate = handler;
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
        public void remove_OnAccessibleChanged(IParameterStringEvents_OnAccessibleChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < count); index = (index + 1))
                    {
                        IParameterStringEvents_SinkHelper tmpEventSinkHelper = ((IParameterStringEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // A sink made for OnValueChanged has null here and is skipped, even if it
                        // holds the same delegate object.
                        if (((tmpEventSinkHelper.m_OnAccessibleChangedDelegate != null)
                                    && (tmpEventSinkHelper.m_OnAccessibleChangedDelegate.Equals(handler) == true)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                            // When this removes the only sink, the connection point is released
                            // and both fields are nulled, so the next add_ call runs Init.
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
        /// Only stores the container. The cast queries a COM object for IConnectionPointContainer
        /// and throws if it is unsupported, and nothing is contacted until the first add_ call.
        /// </summary>
        public IParameterStringEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Under the shared lock, revokes every remaining subscription and releases the connection
        /// point. A repeat call finds the connection point null and skips that work.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    // Unadvise runs for each stored cookie before ReleaseComObject, while the
                    // connection point is still usable.
                    foreach (IParameterStringEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            // Runs outside the lock on every call, whether or not anything was connected.
            System.GC.SuppressFinalize(this);
        }
    }
}
