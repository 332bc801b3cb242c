/*
 * Adapts an IOM stage's specimen holder exchange to the IAutomatedSpecimenHolderLoading interface.
 * The constructor stores the exchange, requires its events interface and subscribes to its state
 * changes, with the subscription pushed onto the dispose stack. Each hardware state change is
 * converted to the OMP state type and re-raised through the platform event dispatcher. Explicit
 * interface members forward to protected virtual members through COMUtils.Try, passing
 * StageException and a message override that names the member. The clamshell door, presence
 * detection and holder id are built from the stage when it implements the matching IOM interface;
 * otherwise an unavailable singleton is returned.
 */
using System;
using Rendario.Applications.Common.Omp.Interface;
using IomStageRCW;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4.Extensions;
using IUserDoorHatch = Rendario.Applications.Common.Omp.Interface.IUserDoorHatch;
using ISpecimenHolderPresenceDetection = Rendario.Applications.Common.Omp.Interface.ISpecimenHolderPresenceDetection;
using ISpecimenHolderId = Rendario.Applications.Common.Omp.Interface.ISpecimenHolderId;

namespace TemApp.OneOmp.IOM4.Pillar
{
    /// <summary>
    /// Represents the automated specimen loading part of the stage
    /// </summary>
    public class AutomatedSpecimenHolderLoading : SpecimenHolderLoading, IAutomatedSpecimenHolderLoading
    {
        /// <summary>
        /// Kept private so that subscribers can reach it only through the explicit interface event
        /// accessors below; handlers are invoked on the event dispatcher, not directly from the
        /// hardware callback.
        /// </summary>
        private event EventHandler<Rendario.EventArgs<AutomatedSpecimenHolderLoadingState>> StateChanged;

        /// <summary>
        /// The IOM specimen holder exchange interface
        /// </summary>
        protected ISpecimenHolderExchange IOMISpecimenHolderExchange { get; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="disposeStack">A dispose stack instance.</param>
        /// <param name="platformAccess">The platform access.</param>
        /// <param name="instrument">The Instrument interface.</param>
        /// <param name="iomStage">The pillar IOM stage interface.</param>
        /// <param name="iomStageEvents">The pillar IOM stage events.</param>
        /// <param name="iomSpecimenHolderExchange">The IOM specimen exchange interface.</param>
        public AutomatedSpecimenHolderLoading(IDisposeStack disposeStack,
                                              IPlatformAccess platformAccess, 
                                              IInstrument instrument,
                                              IomStageRCW.IStage iomStage,
                                              IomStageRCW.IStageEvents_Event iomStageEvents,
                                              ISpecimenHolderExchange iomSpecimenHolderExchange)
            : base(disposeStack, platformAccess, instrument, iomStage, iomStageEvents)
        {
            IOMISpecimenHolderExchange = iomSpecimenHolderExchange;
            // Construction fails here if the exchange object does not also implement the events
            // interface, because the state-change subscription below depends on it.
            var iomSpecimenHolderExchangeEvents = IOMISpecimenHolderExchange.As<ISpecimenHolderExchangeEvents_Event>().ThrowWhenNull("IOMISpecimenHolderExchangeEvents");
            // Must follow the assignment above, since the subscription handler converts states
            // read from the same exchange.
            SubscribeToEvents(iomSpecimenHolderExchangeEvents);
        }

        /// <summary>
        /// Begins the automated insert of a specimen loading operation.
        /// </summary>
        protected virtual void BeginInsert()
        {
            // Starts the insert only; a caller that needs completion must follow with
            // WaitForInsert. The method is virtual so a derived stage can replace the hardware
            // call while keeping the interface wrapper's error handling.
            IOMISpecimenHolderExchange.BeginInsert();
        }

        /// <summary>
        /// Waits for the automated insert of a specimen loading operation to complete.
        /// </summary>
        protected virtual void WaitForInsert()
        {
            // Pairs with BeginInsert and blocks on the exchange until the insert completes.
            IOMISpecimenHolderExchange.WaitForInsert();
        }

        /// <summary>
        /// Begins the automated retract of a specimen loading operation.
        /// </summary>
        protected virtual void BeginRetract()
        {
            // Starts the retract only; completion is observed through WaitForRetract or the
            // StateChanged event.
            IOMISpecimenHolderExchange.BeginRetract();
        }

        /// <summary>
        /// Waits for the automated retract of a specimen loading operation to complete.
        /// </summary>
        protected virtual void WaitForRetract()
        {
            // Pairs with BeginRetract and blocks on the exchange until the retract completes.
            IOMISpecimenHolderExchange.WaitForRetract();
        }

        /// <summary>
        /// The state of the automated specimen holder loading.
        /// </summary>
        protected virtual AutomatedSpecimenHolderLoadingState State => IOMISpecimenHolderExchange.State.ToOmpAutomatedSpecimenHolderLoadingState();

        /// <summary>
        /// Represents the clamshell door of the stage.
        /// </summary>
        protected virtual IUserDoorHatch ClamshellDoor => CacheProperty(() =>
        {
            // The door is available only when the stage COM object also implements the IOM user
            // door hatch interface.
            if(!(IOMStage is IomUserDoorHatchRCW.IUserDoorHatch))
            { 
                // Callers get a placeholder object instead of null, so they need not check for
                // null when the stage lacks the door.
                return UnAvailableUserDoorHatch.Instance;
            } 
            return new UserDoorHatch(DisposeStack, PlatformAccess, IOMStage as IomUserDoorHatchRCW.IUserDoorHatch);
        });

        /// <summary>
        /// Represents the specimen holder presence detection.
        /// </summary>
        protected virtual ISpecimenHolderPresenceDetection PresenceDetection => CacheProperty(() =>
        {
            // Presence detection is offered only when the stage COM object implements the IOM
            // presence detection interface.
            if(!(IOMStage is IomStageRCW.ISpecimenHolderPresenceDetection))
            { 
                return UnAvailableSpecimenHolderPresenceDetection.Instance;
            } 
           
            return new SpecimenHolderPresenceDetection(DisposeStack,
                                                       PlatformAccess,
                                                       IOMStage as IomStageRCW.ISpecimenHolderPresenceDetection);
        });

        /// <summary>
        /// Represents the specimen holder id.
        /// </summary>
        protected virtual ISpecimenHolderId SpecimenHolderId => CacheProperty(() =>
                                                                                     {
                                                                                         // If the stage does not expose holder
                                                                                         // identification, the unavailable singleton below is
                                                                                         // returned instead.
                                                                                         if (!(IOMStage is IomStageRCW.ISpecimenHolderId))
                                                                                         {
                                                                                             return UnAvailableSpecimenHolderId.Instance;
                                                                                         }
                                                                                         return new SpecimenHolderId(DisposeStack, PlatformAccess, IOMStage as IomStageRCW.ISpecimenHolderId);
                                                                                     });

        /// <summary>
        /// Raises the StateChanged event of a received state.
        /// </summary>
        /// <param name="state">The received state.</param>
        protected void RaiseStateChanged(AutomatedSpecimenHolderLoadingState state)
        {
            // Posting moves the event onto the dispatcher. Because StateChanged is read when the
            // posted action runs, a handler removed before dispatch is not called, and with no
            // subscribers the post does nothing.
            PlatformAccess.EventDispatcher.Post(() => StateChanged?.Invoke(this, new Rendario.EventArgs<AutomatedSpecimenHolderLoadingState>(state)));
        }

        private void SubscribeToEvents(ISpecimenHolderExchangeEvents_Event iomSpecimenHolderExchangeEvents)
        {
            // The add lambda subscribes now; the remove lambda is attached to the entry pushed
            // onto DisposeStack, which ties unsubscription to that stack's disposal.
            DisposeStack.Push(iomSpecimenHolderExchangeEvents.Associate(v => v.StateChanged += OnStateChanged, v => v.StateChanged -= OnStateChanged));
        }

        //------ Event Handler ---------------------------------------------------------------------------------------------
        //------------------------------------------------------------------------------------------------------------------

        private void OnStateChanged(SpecimenHolderExchangeState state)
        {
            // Converts the hardware enum to the OMP state before raising, so that subscribers
            // never see IOM types.
            RaiseStateChanged(state.ToOmpAutomatedSpecimenHolderLoadingState());
        }

        //------ IAutomatedSpecimenHolderLoading implementation ------------------------------------------------------------
        //------------------------------------------------------------------------------------------------------------------
        
        event EventHandler<Rendario.EventArgs<AutomatedSpecimenHolderLoadingState>> IAutomatedSpecimenHolderLoading.StateChanged
        {
            // Forwards to the private event so that the interface and RaiseStateChanged share one
            // subscriber list.
            add { StateChanged += value; }
            remove { StateChanged -= value; }
        }

        void IAutomatedSpecimenHolderLoading.BeginInsert()
        {
            // Each interface method routes through COMUtils.Try with StageException and the
            // operation name. Derived classes override the virtual member, while this wrapper
            // supplies the error reporting.
            COMUtils.Try(BeginInsert, typeof(StageException), x=> x.OverrideCOMMessage("BeginInsert"));
        }

        void IAutomatedSpecimenHolderLoading.WaitForInsert()
        {
            COMUtils.Try(WaitForInsert, typeof(StageException), x => x.OverrideCOMMessage("WaitForInsert"));
        }

        void IAutomatedSpecimenHolderLoading.BeginRetract()
        {
            COMUtils.Try(BeginRetract, typeof(StageException), x => x.OverrideCOMMessage("BeginRetract"));
        }

        void IAutomatedSpecimenHolderLoading.WaitForRetract()
        {
            COMUtils.Try(WaitForRetract, typeof(StageException), x => x.OverrideCOMMessage("WaitForRetract"));
        }

        /// <summary>
        /// Reads and converts the hardware state on every access. Nothing is stored, so two reads
        /// may differ while an insert or retract is running.
        /// </summary>
        AutomatedSpecimenHolderLoadingState IAutomatedSpecimenHolderLoading.State => COMUtils.Try(() => State, typeof(StageException), x => x.OverrideCOMMessage(nameof(State)));
        
        /// <summary>
        /// Wraps the door accessor so that failures while building the door wrapper go through the
        /// same StageException message override as the commands.
        /// </summary>
        IUserDoorHatch IAutomatedSpecimenHolderLoading.ClamshellDoor => COMUtils.Try(() => ClamshellDoor, typeof(StageException), x => x.OverrideCOMMessage(nameof(ClamshellDoor)));

        ISpecimenHolderPresenceDetection IAutomatedSpecimenHolderLoading.PresenceDetection => COMUtils.Try(() => PresenceDetection, typeof(StageException), x => x.OverrideCOMMessage(nameof(PresenceDetection)));
        
        ISpecimenHolderId IAutomatedSpecimenHolderLoading.SpecimenHolderId => COMUtils.Try(() => SpecimenHolderId, typeof(StageException), x => x.OverrideCOMMessage(nameof(SpecimenHolderId)));
    }
}
