/*
 * Gives sample-loader models a shared base that maps the subclass-supplied availability, state,
 * readiness reasons, cassettes and slots onto the ISampleLoader interface. Every read goes through
 * COMUtils.Try with SampleLoaderException. Subclasses report state changes and slot transfers
 * through the Raise methods, which post the events to the platform's event dispatcher instead of
 * invoking them inline. The wrapped loader and the platform access are fixed at construction and
 * passed through ThrowWhenNull, and a logger bound to the concrete type is created at the same
 * time.
 */
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface.SampleLoading;
using TemApp.Core.Utilities.Dispatchers;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.Core.Utilities.Tasks;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.Base
{
	public abstract class SampleLoaderBase<TIOMISampleLoader> : CacheableModel, ISampleLoader where TIOMISampleLoader : class
	{
		#region Abstract Properties
		
		protected abstract bool Available { get; }

        protected abstract bool IsFullyAutomatedLoader { get; }

        protected abstract bool SupportsInitialization { get; }

        /// <summary>
        /// State and NotReadyReasons have setters only for subclasses, and the interface exposes
        /// both as read-only.
        /// </summary>
        protected abstract SampleLoaderState State { get; set; }

        protected abstract string[] NotReadyReasons { get; set; }

        protected abstract ICassette[] Cassettes { get; }

        protected abstract IStageSlot StageSlot { get; }

        protected abstract ICassetteSlot CassetteSlotBeingLoaded { get; set; }
		
		#endregion
		
		#region Fields
		
	    /// <summary>
	    /// Each event starts with an empty handler, so the posted Invoke calls never meet a null
	    /// delegate when nothing is subscribed.
	    /// </summary>
	    private event System.Action<SampleLoaderEventArgs<ISampleLoader, SampleLoaderState>> StateChanged           = b => { };
	    private event System.Action<ISlot>                                                    TransferStarted         = b => { };
	    private event System.Action<SampleLoaderEventArgs<ISlot, Result>>                     TransferCompleted       = b => { };
	    
	    protected ILogMessage Log { get; }
	    
		protected IPlatformAccess PlatformAccess { get; }
		
		/// <summary>
		/// This is get-only and assigned once in the constructor, unlike the settable IOMSample of
		/// the sample base.
		/// </summary>
		protected TIOMISampleLoader IOMSampleLoader { get; }
		
		#endregion
		
		#region Constructor

        protected SampleLoaderBase( IDisposeStack disposeStack, IPlatformAccess platformAccess, TIOMISampleLoader iomSampleLoader )
            : base( disposeStack )
		{
            PlatformAccess  = platformAccess.ThrowWhenNull( nameof( platformAccess ) );
            IOMSampleLoader = iomSampleLoader.ThrowWhenNull( nameof( iomSampleLoader ) );
            
            Log = new LogMessage( Constants.LogOriginator, GetType() );
        }
        
		#endregion

        #region Methods
        
	    /// <summary>
	    /// notReadyReasons defaults to null and is passed as given into the event arguments, so
	    /// handlers may receive null reasons.
	    /// </summary>
	    protected void RaiseStateChanged( SampleLoaderState state, string[] notReadyReasons = null )
	    {
	        PlatformAccess.EventDispatcher.Post( () => StateChanged.Invoke( new SampleLoaderEventArgs<ISampleLoader, SampleLoaderState>( this, state, notReadyReasons ) ), DispatcherPriority.Send );
	    }
	    
	    protected void RaiseTransferStarted( ISlot slotBeingTransferred )
	    {
	        PlatformAccess.EventDispatcher.Post( () => TransferStarted.Invoke( slotBeingTransferred ), DispatcherPriority.Send );
	    }

	    protected void RaiseTransferCompleted( ISlot transferredSlot, Result result )
	    {
	        // Both the slot and the result travel in one SampleLoaderEventArgs, whereas
	        // TransferStarted carries only the bare slot.
	        PlatformAccess.EventDispatcher.Post( () => TransferCompleted.Invoke( new SampleLoaderEventArgs<ISlot, Result>( transferredSlot, result ) ), DispatcherPriority.Send );
	    }
	    
		#endregion

		#region ISampleLoader Implementation

		/// <summary>
		/// The explicit event accessors forward subscriptions to the private events, so only this
		/// class can raise them.
		/// </summary>
		event System.Action<SampleLoaderEventArgs<ISampleLoader, SampleLoaderState>> ISampleLoader.StateChanged
	    {
	        add    => StateChanged += value;
	        remove => StateChanged -= value;
	    }
	    
		event System.Action<ISlot> ISampleLoader.TransferStarted
	    {
	        add    => TransferStarted += value;
	        remove => TransferStarted -= value;
	    }
	    
		event System.Action<SampleLoaderEventArgs<ISlot, Result>> ISampleLoader.TransferCompleted
	    {
	        add    => TransferCompleted += value;
	        remove => TransferCompleted -= value;
	    }

        /// <summary>
        /// The interface name IsAvailable maps to the protected Available property.
        /// </summary>
        bool ISampleLoader.IsAvailable => COMUtils.Try( () => Available, typeof(SampleLoaderException) );

        bool ISampleLoader.IsFullyAutomatedLoader => COMUtils.Try( () => IsFullyAutomatedLoader, typeof(SampleLoaderException) );

        bool ISampleLoader.SupportsInitialization => COMUtils.Try( () => SupportsInitialization, typeof(SampleLoaderException) );

        SampleLoaderState ISampleLoader.State => COMUtils.Try( () => State, typeof(SampleLoaderException) );

        string[] ISampleLoader.NotReadyReasons => COMUtils.Try( () => NotReadyReasons, typeof(SampleLoaderException) );

        ICassette[] ISampleLoader.Cassettes => COMUtils.Try( () => Cassettes, typeof(SampleLoaderException) );

        IStageSlot ISampleLoader.StageSlot => COMUtils.Try( () => StageSlot, typeof(SampleLoaderException) );

        ICassetteSlot ISampleLoader.CassetteSlotBeingLoaded => COMUtils.Try( () => CassetteSlotBeingLoaded, typeof(SampleLoaderException) );
        
		#endregion
	}
}
