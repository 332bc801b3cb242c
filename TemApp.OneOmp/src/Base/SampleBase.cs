/*
 * Gives sample models a shared base that exposes the subclass-supplied Id, Description and
 * location state through the ISample interface. Each read, and the Description write, goes through
 * COMUtils.Try with SampleLoaderException. Description changes are announced by posting the event
 * to the platform's event dispatcher rather than raising it inline. Subclasses set the wrapped
 * sample object, held in IOMSample, through SetIOMSample.
 */
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface.SampleLoading;
using TemApp.Core.Utilities.Dispatchers;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.Base
{
	public abstract class SampleBase<TIOMISample> : CacheableModel, ISample where TIOMISample : class
	{
		#region Abstract Properties
		
		protected abstract string Id { get; }
		
		protected abstract string Description { get; set; }
		
		protected abstract bool IsInCassetteOrOnStage { get; }
		
		#endregion
		
		#region Fields
		
	    /// <summary>
	    /// The event starts with an empty handler, so Invoke never meets a null delegate, even with
	    /// no subscribers or after all of them have unsubscribed.
	    /// </summary>
	    private event System.Action<SampleLoaderEventArgs<ISample, string>> DescriptionChanged = b => { };
	    
	    protected ILogMessage Log { get; }
	    
		protected IPlatformAccess PlatformAccess { get; }
		
		protected TIOMISample IOMSample { get; set; }
		
		protected string SlotId { get; }
		
		#endregion
		
		#region Constructor

        protected SampleBase( IDisposeStack disposeStack, IPlatformAccess platformAccess, string slotId )
            : base( disposeStack )
		{
            PlatformAccess = platformAccess.ThrowWhenNull( nameof( platformAccess ) );
            // Unlike platformAccess, slotId is stored without a null check.
            SlotId         = slotId;
            
            Log = new LogMessage( Constants.LogOriginator, GetType() );
        }
        
		#endregion

		#region Methods

		public abstract void SetIOMSample( TIOMISample iomSample );
		
	    protected void RaiseDescriptionChanged( string description )
	    {
	        // The handler list is read when the dispatcher runs the posted action, not when this
	        // method is called.
	        PlatformAccess.EventDispatcher.Post( () => DescriptionChanged.Invoke( new SampleLoaderEventArgs<ISample, string>( this, description ) ), DispatcherPriority.Send );
	    }
	    
	    #endregion

		#region ISample Implementation

		event System.Action<SampleLoaderEventArgs<ISample, string>> ISample.DescriptionChanged
	    {
	        add    => DescriptionChanged += value;
	        remove => DescriptionChanged -= value;
	    }

        bool ISample.IsInCassetteOrOnStage => COMUtils.Try( () => IsInCassetteOrOnStage, typeof(SampleLoaderException) );

        string ISample.Id     => COMUtils.Try( () => Id, typeof(SampleLoaderException) );
        string ISample.SlotId => COMUtils.Try( () => SlotId, typeof(SampleLoaderException) );

        string ISample.Description
        {
            get => COMUtils.Try( () => Description, typeof(SampleLoaderException) );
            // The assignment expression evaluates to the assigned string, so the lambda has a
            // string result.
            set => COMUtils.Try<string>( () => Description = value, typeof(SampleLoaderException) );
        }

		#endregion
	}
}
