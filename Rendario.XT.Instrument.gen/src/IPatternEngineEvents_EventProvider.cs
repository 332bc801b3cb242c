/*
 * Lets .NET code subscribe to the pattern-engine COM events through ordinary C# events, over one
 * COM connection point. The container is stored by the constructor, but nothing connects until the
 * first add of any event. That add calls Init, which finds the connection point for a fixed
 * interface ID and starts an empty helper list. Each add then advises a new sink helper that
 * carries only that handler and records its cookie. A remove unadvises the first helper holding an
 * equal delegate for that event, and the last removal releases the connection point so a later add
 * starts over. All accessors and Dispose lock on this instance and share one helper list.
 */
namespace Rendario.XT.Instrument.gen
{
    internal sealed partial class IPatternEngineEvents_EventProvider : IPatternEngineEvents_Event, System.IDisposable
    {
        // Fields
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per successful add, across all events. It is null before the first
        /// add and again after the last helper is removed or Dispose runs. A helper's position in
        /// it is the index remove passes to RemoveAt.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected: each add tests it to decide whether to call Init. The last
        /// remove and Dispose set it back to null after releasing it.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        // Methods
        private void Init()
        {
            System.Guid eventsInterfaceId;
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            // The sixteen bytes, in the order the Guid(byte[]) constructor expects, form the ID of
            // the events interface whose connection point is requested.
            eventsInterfaceId = new System.Guid(new byte[] {(byte)0x7, (byte)0xb9, (byte)0xa5, (byte)0x21, (byte)0x77, (byte)0x6b, (byte)0x20, (byte)0x4d, 
                (byte)0x9c, (byte)0x67, (byte)0x2c, (byte)0x84, (byte)0x55, (byte)0x17, (byte)0x7d, (byte)0x3a});
            // A failure HRESULT from the container surfaces as an exception here, before either
            // field is set. The add that called Init then fails and nothing is recorded.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref eventsInterfaceId, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each handler added gets its own COM subscription. Adding the same delegate twice advises
        /// two sinks and needs two removes to undo.
        /// </summary>
        public event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnStateChangedEventHandler OnStateChanged
        {
            add
            {
                // Monitor.Enter(this) takes the same lock as lock(this) in Dispose, so adds,
                // removes and Dispose never interleave on one instance. The finally block releases
                // the lock even when Init or Advise throws.
                System.Threading.Monitor.Enter(this);
                try
                {
                    // The connection point is looked up only when the first handler of any event
                    // arrives, or the first one after the last was removed.
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    // A new helper per handler; only its OnStateChanged field is assigned here.
                    Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper();
                    int cookie = 0;
                    // Advise hands the helper to the source and returns the cookie for this
                    // subscription. If Advise throws, the helper is never added to the list, and
                    // the lock is still released.
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    // The cookie is kept with the helper because remove and Dispose pass it to
                    // Unadvise.
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnStateChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                // Remove takes the same per-instance lock as add, so a search cannot see the list
                // while another thread is appending to it.
                System.Threading.Monitor.Enter(this);
                try
                {
                    // The list is null when nothing is connected, so removing from an unconnected
                    // provider does nothing.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        // count is the number of helpers across all events, taken before any
                        // removal. The loop breaks right after RemoveAt, so the stale count never
                        // indexes the shorter list.
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper sinkHelper = (Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Delegate.Equals matches the same method on the same target, so an
                            // equal delegate finds the subscription even if it is a different
                            // instance. The null check skips helpers whose state field was never
                            // assigned. Only the first match is removed.
                            if (sinkHelper.m_OnStateChangedDelegate != null && ((System.Delegate)sinkHelper.m_OnStateChangedDelegate).Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // count <= 1 means the removed helper was the only one left for
                                // any event. Example: with one OnStateChanged and one
                                // OnProgressChanged handler, removing the first sees count 2 and
                                // keeps the connection. Removing the second then sees count 1 and
                                // releases it.
                                if (count <= 1)
                                {
                                    // ReleaseComObject drops this wrapper's reference to the
                                    // connection point. Nulling both fields lets the next add call
                                    // Init again.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Stopping after the first match undoes exactly one subscription
                                // per remove.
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
        }

        /// <summary>
        /// Shares the connection point and helper list with every other event here. Adding a
        /// progress handler while a state handler is present skips Init and just advises one more
        /// sink.
        /// </summary>
        public event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnProgressChangedEventHandler OnProgressChanged
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper();
                    int cookie = 0;
                    // Each successful Advise yields a separate cookie, so two progress handlers
                    // hold two cookies and two independent subscriptions.
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnProgressChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper sinkHelper = (Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // The search runs over helpers of all events. Only helpers whose
                            // progress field was assigned and equals value can match.
                            if (sinkHelper.m_OnProgressChangedDelegate != null && ((System.Delegate)sinkHelper.m_OnProgressChangedDelegate).Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Releasing here ends no subscription of another event, because
                                // count 1 means this list held nothing else.
                                if (count <= 1)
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
        }

        /// <summary>
        /// If one handler is added to two different events, each event gets its own helper.
        /// Removing it from one event leaves the other subscription in place, because this search
        /// checks only the active-pattern field.
        /// </summary>
        public event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnActivePatternChangedEventHandler OnActivePatternChanged
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnActivePatternChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper sinkHelper = (Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // With the same handler added twice, the list holds two helpers. This
                            // remove takes the one at the lower index and leaves the later one
                            // advised.
                            if (sinkHelper.m_OnActivePatternChangedDelegate != null && ((System.Delegate)sinkHelper.m_OnActivePatternChangedDelegate).Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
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
        }

        /// <summary>
        /// Advise and Unadvise run while this instance's lock is held, so another thread trying to
        /// add or remove waits until those COM calls return.
        /// </summary>
        public event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnPatternProgressChangedEventHandler OnPatternProgressChanged
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnPatternProgressChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper sinkHelper = (Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Removing a handler that was never added walks the whole list, finds
                            // no match, and leaves the list and the connection point as they were.
                            if (sinkHelper.m_OnPatternProgressChangedDelegate != null && ((System.Delegate)sinkHelper.m_OnPatternProgressChangedDelegate).Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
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
        }

        /// <summary>
        /// After the last handler of any event is removed, adding a remaining-time handler
        /// reconnects. Init looks up the connection point again in the stored container and starts
        /// a new list.
        /// </summary>
        public event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnRemainingTimeChangedEventHandler OnRemainingTimeChanged
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnRemainingTimeChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper sinkHelper = (Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if (sinkHelper.m_OnRemainingTimeChangedDelegate != null && ((System.Delegate)sinkHelper.m_OnRemainingTimeChangedDelegate).Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Unadvise takes the cookie that Advise returned when this helper
                                // was added, ending only that subscription.
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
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
        }

        /// <summary>
        /// Inter-line and intra-line cleaning progress have separate delegate fields. A helper
        /// added for one is never matched by a remove on the other.
        /// </summary>
        public event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnCleaningCrossSectionInterLineProgressChangedEventHandler OnCleaningCrossSectionInterLineProgressChanged
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnCleaningCrossSectionInterLineProgressChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper sinkHelper = (Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Example: list [stateA, interB, interC] and remove interC. Index 0
                            // fails the null check, index 1 is not equal, and index 2 matches.
                            // RemoveAt(2) runs, and count 3 keeps the connection.
                            if (sinkHelper.m_OnCleaningCrossSectionInterLineProgressChangedDelegate != null && ((System.Delegate)sinkHelper.m_OnCleaningCrossSectionInterLineProgressChangedDelegate).Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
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
        }

        /// <summary>
        /// Subscribing here when the connection point already exists costs one Advise call and one
        /// list append; no lookup is repeated.
        /// </summary>
        public event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnCleaningCrossSectionIntraLineProgressChangedEventHandler OnCleaningCrossSectionIntraLineProgressChanged
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper();
                    int cookie = 0;
                    // If Advise fails on an existing connection, helpers already in the list stay
                    // advised and the connection point is kept.
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnCleaningCrossSectionIntraLineProgressChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper sinkHelper = (Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if (sinkHelper.m_OnCleaningCrossSectionIntraLineProgressChangedDelegate != null && ((System.Delegate)sinkHelper.m_OnCleaningCrossSectionIntraLineProgressChangedDelegate).Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Only the removal of the last entry releases. With count 3 before
                                // removal, two helpers remain and the connection point stays live.
                                if (count <= 1)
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
        }

        /// <summary>
        /// The list keeps no tag saying which event a helper belongs to; that is recorded only by
        /// which delegate field this accessor assigns.
        /// </summary>
        public event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnCleaningCrossSectionForcedToNextLineEventHandler OnCleaningCrossSectionForcedToNextLine
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnCleaningCrossSectionForcedToNextLineDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper sinkHelper = (Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Matching relies on equality, not identity. A new delegate built from
                            // the same method and target undoes a subscription made with an
                            // earlier instance.
                            if (sinkHelper.m_OnCleaningCrossSectionForcedToNextLineDelegate != null && ((System.Delegate)sinkHelper.m_OnCleaningCrossSectionForcedToNextLineDelegate).Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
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
        }

        /// <summary>
        /// A null value is not rejected: a helper is still advised with a null delegate. Remove can
        /// never match that helper, because of the null check.
        /// </summary>
        public event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnElapsedTimeChangedEventHandler OnElapsedTimeChanged
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnElapsedTimeChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper sinkHelper = (Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if (sinkHelper.m_OnElapsedTimeChangedDelegate != null && ((System.Delegate)sinkHelper.m_OnElapsedTimeChangedDelegate).Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    // Setting the list to null, rather than leaving it empty, lets
                                    // the null test at the top of every remove return at once
                                    // until the next add.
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
        }

        /// <summary>
        /// Count trace: adds for next-line, previous-line and elapsed time give a list of 3 with
        /// three cookies. Removing all three, in any order, releases the connection point only on
        /// the third.
        /// </summary>
        public event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnCleaningCrossSectionForcedToPreviousLineEventHandler OnCleaningCrossSectionForcedToPreviousLine
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnCleaningCrossSectionForcedToPreviousLineDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper sinkHelper = (Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if (sinkHelper.m_OnCleaningCrossSectionForcedToPreviousLineDelegate != null && ((System.Delegate)sinkHelper.m_OnCleaningCrossSectionForcedToPreviousLineDelegate).Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    // ReleaseComObject runs after the final Unadvise, so no
                                    // subscription of this provider stays attached to the released
                                    // connection point.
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
        }

        /// <summary>
        /// The first add of any event performs the Init lookup inside the lock. Until that COM call
        /// returns, other threads' adds and removes on this provider wait.
        /// </summary>
        public event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnPatternProgressFloatChangedEventHandler OnPatternProgressFloatChanged
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnPatternProgressFloatChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper sinkHelper = (Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // The cast holds because every add accessor in this class stores an
                            // IPatternEngineEvents_SinkHelper in the list.
                            if (sinkHelper.m_OnPatternProgressFloatChangedDelegate != null && ((System.Delegate)sinkHelper.m_OnPatternProgressFloatChangedDelegate).Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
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
        }

        /// <summary>
        /// The accessors lock on the provider object itself, so external code that locks on this
        /// instance also blocks subscription changes.
        /// </summary>
        public event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnPatternPassesDoneChangedEventHandler OnPatternPassesDoneChanged
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnPatternPassesDoneChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper sinkHelper = (Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Example: list [passesA, passesB] where both delegates equal value.
                            // Index 0 matches and RemoveAt(0) shifts passesB to index 0. Count was
                            // 2, so the connection is kept, and the loop breaks.
                            if (sinkHelper.m_OnPatternPassesDoneChangedDelegate != null && ((System.Delegate)sinkHelper.m_OnPatternPassesDoneChangedDelegate).Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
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
        }

        /// <summary>
        /// Like the other events, this add reconnects after a full release. One provider can go
        /// through several connect and release cycles with the same container.
        /// </summary>
        public event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnEndpointDetectedEventHandler OnEndpointDetected
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OnEndpointDetectedDelegate = value;
                    this.m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper sinkHelper = (Rendario.XT.Instrument.gen.IPatternEngineEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if (sinkHelper.m_OnEndpointDetectedDelegate != null && ((System.Delegate)sinkHelper.m_OnEndpointDetectedDelegate).Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    // Reached only when the removed helper was the sole entry.
                                    // Afterwards m_ConnectionPoint is null, which the add
                                    // accessors take as the signal to call Init.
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
        }

        /// <summary>
        /// Stores the container only; no COM call happens until the first add. The cast throws
        /// InvalidCastException if the object does not implement IConnectionPointContainer. A null
        /// argument passes the cast and fails later, when Init calls FindConnectionPoint on it.
        /// </summary>
        public IPatternEngineEvents_EventProvider(object connectionPointContainer)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainer);
        }

        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            // lock(this) is the same monitor the add and remove accessors enter, so Dispose cannot
            // run in the middle of a subscription change.
            lock (this)
            {
                // When nothing is connected, everything inside is skipped, so Dispose on an unused
                // or already disposed provider only suppresses finalization.
                if (m_ConnectionPoint != null)
                {
                    // The connection point and the list are non-null together, so the list can be
                    // walked here without its own null check. Each remaining helper's cookie ends
                    // its subscription.
                    foreach (IPatternEngineEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    // Clearing both fields means a later add would reconnect through Init, since
                    // the container is still held.
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs outside the lock, whether or not anything was connected.
            System.GC.SuppressFinalize(this);
        }

    }
}
