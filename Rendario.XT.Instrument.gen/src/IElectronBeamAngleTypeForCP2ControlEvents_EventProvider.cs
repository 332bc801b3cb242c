/*
 * Connects the nine events of one COM connection point to .NET delegates, with one sink helper per
 * subscription. Every add method follows the same path: it takes the lock on this provider, looks
 * up the connection point if none is held, creates a fresh helper, advises it, then stores the
 * returned cookie and the handler on the helper and appends the helper to one shared list. Every
 * remove method searches that list for the first helper whose field for its own event equals the
 * handler, unadvises it, and drops the connection point once the list is emptied. Helpers for all
 * nine events share the list, the lock and the single connection point.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Collections;
    using System.Threading;
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.InteropServices;
    
    
    internal sealed class IElectronBeamAngleTypeForCP2ControlEvents_EventProvider : IElectronBeamAngleTypeForCP2ControlEvents_Event, IDisposable {
        /// <summary>
        /// Stored by the constructor and reused whenever Init runs, including after a teardown has
        /// dropped the connection point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One list shared by the helpers of all nine events; each add method assigns just one
        /// delegate field on the helper it creates. The list is null before the first add and after
        /// a teardown.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no subscription is live; every add method tests this field to decide whether
        /// Init must run.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        private void Init() {
            // These 16 bytes form the Guid that selects which connection point the container
            // returns; all nine events go through that one point.
            System.Byte[] bytes = new byte[] {128, 41, 40, 76, 153, 165, 38, 75, 160, 93, 233, 224, 215, 202, 175, 54};
            IConnectionPoint pCP;
            System.Guid guid = new System.Guid(bytes);
            // The ComTypes signature returns void, so a failed lookup surfaces as an exception and
            // leaves both fields as they were.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out pCP);
            this.m_ConnectionPoint = pCP;
            // A new empty list is created each time; Init only runs while the connection point is
            // null, and every teardown nulls the list together with the point.
            this.m_aEventSinkHelpers = new ArrayList();
        }
        /// <summary>
        /// Each call makes its own helper and its own COM connection, so adding the same handler
        /// twice gives two connections.
        /// </summary>
        public void add_OnValueChanged(IElectronBeamAngleTypeForCP2ControlEvents_OnValueChangedEventHandler handler) {
            // The lock is on this provider object and is shared by every add, remove and Dispose,
            // so the list and the connection point change together.
            System.Threading.Monitor.Enter(this);
            try {
                // True on the first add, and again after the last remove or a Dispose has released
                // the connection point.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper sinkHelper = new IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper();
                int cookie = 0;
                // Advise runs before the helper enters the list, so if it throws nothing is
                // recorded and the finally block still releases the lock.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The handler is stored only after Advise has returned and the cookie has been
                // saved.
                sinkHelper.m_OnValueChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes at most one subscription per call: the first helper, in add order, whose
        /// OnValueChanged handler equals the one given.
        /// </summary>
        public void remove_OnValueChanged(IElectronBeamAngleTypeForCP2ControlEvents_OnValueChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                // The list is null before any add and after a teardown; in that case the call does
                // nothing.
                if ((this.m_aEventSinkHelpers != null)) {
                    // Read once before the loop; it counts the helpers of every event, not only
                    // OnValueChanged ones.
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < helperCount)) {
                        do  {
                            IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper helper = ((IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Helpers created by the other add methods have no delegate here and
                            // are passed over; Delegate.Equals compares target and method, so a
                            // newly built delegate for the same method and instance still matches.
                            if (((helper.m_OnValueChangedDelegate != null) 
                                        && (helper.m_OnValueChangedDelegate.Equals(handler) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Uses the cookie saved by the add method, so only this helper's
                                // connection ends.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Teardown happens only when the whole shared list held this one
                                // helper; if helpers of other events remain, the connection point
                                // is kept.
                                if ((helperCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                else {
                                    // Stops after the first match so that one call removes one
                                    // subscription; in the teardown branch the loop ends by itself
                                    // because index 1 is not below helperCount 1.
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < helperCount));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Same steps as add_OnValueChanged, except that only m_OnTargetValueChangedDelegate is
        /// assigned on the new helper.
        /// </summary>
        public void add_OnTargetValueChanged(IElectronBeamAngleTypeForCP2ControlEvents_OnTargetValueChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper sinkHelper = new IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper();
                int cookie = 0;
                // Each Advise returns its own cookie, which is what lets one remove call end one
                // connection among many on the same point.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnTargetValueChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Matches on the OnTargetValueChanged field only, so a subscription made through any other
        /// add method is never removed here.
        /// </summary>
        public void remove_OnTargetValueChanged(IElectronBeamAngleTypeForCP2ControlEvents_OnTargetValueChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < helperCount)) {
                        do  {
                            IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper helper = ((IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_OnTargetValueChangedDelegate != null) 
                                        && (helper.m_OnTargetValueChangedDelegate.Equals(handler) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: with the list [OnValueChanged helper,
                                // OnTargetValueChanged helper], removing the target handler gives
                                // helperCount 2; index 0 is skipped, index 1 matches and is
                                // removed, 2 is not 1, so the loop breaks and the point stays for
                                // the first helper.
                                if ((helperCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                else {
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < helperCount));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes an OnFinished handler through the same lazy lookup, advise and append steps
        /// as the other add methods.
        /// </summary>
        public void add_OnFinished(IElectronBeamAngleTypeForCP2ControlEvents_OnFinishedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper sinkHelper = new IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only this delegate field is assigned, which is what the matching remove method
                // later compares.
                sinkHelper.m_OnFinishedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// If no helper matches, the loop walks the whole list and returns with the list and the
        /// connections unchanged; no error is raised.
        /// </summary>
        public void remove_OnFinished(IElectronBeamAngleTypeForCP2ControlEvents_OnFinishedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < helperCount)) {
                        do  {
                            IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper helper = ((IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // The null test guards the Equals call for helpers whose OnFinished
                            // field holds no delegate.
                            if (((helper.m_OnFinishedDelegate != null) 
                                        && (helper.m_OnFinishedDelegate.Equals(handler) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((helperCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                else {
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < helperCount));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes an OnControllableChanged handler; after a teardown, an add like this one is
        /// where Init runs again and a fresh list is created.
        /// </summary>
        public void add_OnControllableChanged(IElectronBeamAngleTypeForCP2ControlEvents_OnControllableChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    // FindConnectionPoint runs again on the stored container, so a provider can go
                    // from no subscriptions back to live ones any number of times.
                    this.Init();
                }
                IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper sinkHelper = new IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnControllableChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Same search as the other remove methods, keyed on m_OnControllableChangedDelegate.
        /// </summary>
        public void remove_OnControllableChanged(IElectronBeamAngleTypeForCP2ControlEvents_OnControllableChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < helperCount)) {
                        do  {
                            IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper helper = ((IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_OnControllableChangedDelegate != null) 
                                        && (helper.m_OnControllableChangedDelegate.Equals(handler) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: with one helper in the list, removing it empties the
                                // list, Unadvise ends its connection, then the point is released
                                // and both fields are nulled, so the next add starts over with
                                // Init.
                                if ((helperCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                else {
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < helperCount));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes an OnAbortableChanged handler with the same steps as every other add method
        /// in this class.
        /// </summary>
        public void add_OnAbortableChanged(IElectronBeamAngleTypeForCP2ControlEvents_OnAbortableChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper sinkHelper = new IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper();
                int cookie = 0;
                // If the lookup in Init or this Advise throws, the exception leaves the method
                // after the finally block has released the lock.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnAbortableChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Keyed on m_OnAbortableChangedDelegate; helpers for the other events are skipped by the
        /// null test.
        /// </summary>
        public void remove_OnAbortableChanged(IElectronBeamAngleTypeForCP2ControlEvents_OnAbortableChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < helperCount)) {
                        do  {
                            IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper helper = ((IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_OnAbortableChangedDelegate != null) 
                                        && (helper.m_OnAbortableChangedDelegate.Equals(handler) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // ReleaseComObject lowers the runtime wrapper's reference count
                                // for the connection point; the container stays held for later
                                // Init calls.
                                if ((helperCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                else {
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < helperCount));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes an OnStateAllowedChanged handler; a new helper is created even when helpers
        /// for this event already exist.
        /// </summary>
        public void add_OnStateAllowedChanged(IElectronBeamAngleTypeForCP2ControlEvents_OnStateAllowedChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper sinkHelper = new IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The cookie is stored before the handler, and both before the helper is listed,
                // so every listed helper holds the cookie its Advise returned.
                sinkHelper.m_OnStateAllowedChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes the first helper whose OnStateAllowedChanged field equals the handler; the
        /// search follows the order in which subscriptions of all events were added.
        /// </summary>
        public void remove_OnStateAllowedChanged(IElectronBeamAngleTypeForCP2ControlEvents_OnStateAllowedChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < helperCount)) {
                        do  {
                            IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper helper = ((IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_OnStateAllowedChangedDelegate != null) 
                                        && (helper.m_OnStateAllowedChangedDelegate.Equals(handler) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // helperCount is the count taken before RemoveAt, so this compares
                                // the size of the list before removal against 1.
                                if ((helperCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                else {
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < helperCount));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes an OnStateDisallowedChanged handler; the whole add, including any Init, runs
        /// inside the lock, so a concurrent remove waits until the helper is listed.
        /// </summary>
        public void add_OnStateDisallowedChanged(IElectronBeamAngleTypeForCP2ControlEvents_OnStateDisallowedChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper sinkHelper = new IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The delegate assigned here is the only field that
                // remove_OnStateDisallowedChanged compares against.
                sinkHelper.m_OnStateDisallowedChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Keyed on m_OnStateDisallowedChangedDelegate; a helper subscribed through
        /// add_OnStateAllowedChanged never matches here.
        /// </summary>
        public void remove_OnStateDisallowedChanged(IElectronBeamAngleTypeForCP2ControlEvents_OnStateDisallowedChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < helperCount)) {
                        do  {
                            IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper helper = ((IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_OnStateDisallowedChangedDelegate != null) 
                                        && (helper.m_OnStateDisallowedChangedDelegate.Equals(handler) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((helperCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                else {
                                    // After a removal from a list that held more than one helper,
                                    // the loop stops here; the remaining helpers, of this event or
                                    // others, keep their connections.
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < helperCount));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes an OnError handler; adding the same handler again creates a second, separate
        /// subscription.
        /// </summary>
        public void add_OnError(IElectronBeamAngleTypeForCP2ControlEvents_OnErrorEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper sinkHelper = new IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the OnError field is assigned on this helper.
                sinkHelper.m_OnErrorDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes one OnError subscription per call, so a handler added twice needs two remove
        /// calls.
        /// </summary>
        public void remove_OnError(IElectronBeamAngleTypeForCP2ControlEvents_OnErrorEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < helperCount)) {
                        do  {
                            IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper helper = ((IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Example: with [H, H] for the same OnError handler H, the first call
                            // removes index 0 and breaks, leaving [H]; the second call sees
                            // helperCount 1, removes it and tears the connection point down.
                            if (((helper.m_OnErrorDelegate != null) 
                                        && (helper.m_OnErrorDelegate.Equals(handler) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((helperCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                else {
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < helperCount));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Subscribes a handler for _OnSynchronizedChanged through the same steps; the handler is
        /// stored in m__OnSynchronizedChangedDelegate.
        /// </summary>
        public void add__OnSynchronizedChanged(IElectronBeamAngleTypeForCP2ControlEvents__OnSynchronizedChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper sinkHelper = new IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m__OnSynchronizedChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Last of the nine remove methods; it is identical to the others apart from the field it
        /// compares.
        /// </summary>
        public void remove__OnSynchronizedChanged(IElectronBeamAngleTypeForCP2ControlEvents__OnSynchronizedChangedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers != null)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < helperCount)) {
                        do  {
                            IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper helper = ((IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Only helpers made by add__OnSynchronizedChanged can match here.
                            if (((helper.m__OnSynchronizedChangedDelegate != null) 
                                        && (helper.m__OnSynchronizedChangedDelegate.Equals(handler) == true))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((helperCount == 1)) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                else {
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < helperCount));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// A container that does not implement IConnectionPointContainer fails this cast with
        /// InvalidCastException; a null container passes the cast and fails only on the first add,
        /// when Init calls through it.
        /// </summary>
        public IElectronBeamAngleTypeForCP2ControlEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }
        /// <summary>
        /// Unadvises every attached sink, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose() {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint != null)) {
                    // Count is taken once; Unadvise does not change the list, so each stored
                    // cookie is ended once.
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; (index < helperCount); index = (index + 1)) {
                        IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper helper = ((IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    // Runs after all sinks are unadvised, so no connection is left on the released
                    // point by this provider.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
            // Called outside the lock; a second Dispose skips the teardown because the connection
            // point is already null.
            System.GC.SuppressFinalize(this);
        }
    }
}
