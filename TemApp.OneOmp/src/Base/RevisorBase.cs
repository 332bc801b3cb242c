/*
 * Gives camera revisors a shared base. Each IRevisor member is implemented explicitly and forwards
 * to a protected member. Derived classes supply the single-acquisition, continuous-acquisition and
 * parameter-revision steps, and the fractionation check has a default they may override. A logger
 * bound to the concrete type is created at construction for subclasses to use.
 */
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;

namespace TemApp.OneOmp.Base
{
	public abstract class RevisorBase<TCameraAcqParams, TCameraContext> : IRevisor<TCameraAcqParams, TCameraContext> 
		where TCameraAcqParams : class, ICameraAcqParams
		where TCameraContext   : class, ICameraContext
	{
		#region Fields
		
		protected ILogMessage Log { get; }
		
		#endregion
		
		#region Constructor
		
	    protected RevisorBase()
		{
			// GetType() returns the runtime subclass, so log entries name the concrete revisor
			// rather than this base.
			Log = new LogMessage( Constants.LogOriginator, GetType() );
		}
		
		#endregion
		
		#region Methods
		
        protected virtual void VerifyFractionationType( ICameraDetector cameraDetector, IFractionationType fractionationType, string additionalCameraDescription = null )
        {
            // A non-empty description becomes a suffix in parentheses with a leading space. For
            // example, "Top" becomes " (Top)", giving "Cam (Top) does not support fractionation",
            // while null or empty gives no suffix.
            additionalCameraDescription = ! string.IsNullOrEmpty( additionalCameraDescription ) ? $" ({ additionalCameraDescription })" : string.Empty;
            
            // A null detector fails here with a NullReferenceException before any check runs.
            if ( ! cameraDetector.SupportsFractionation )
            {
                throw new System.NotSupportedException( $"{ cameraDetector.Name }{ additionalCameraDescription } does not support fractionation" );
            }

            // Each fractionation kind is tested only against its own support flag. A type matching
            // none of the three interfaces, or a null one, passes.
            if (    ( ! cameraDetector.Fractionating.SupportsEquidistantFractionation && fractionationType is IEquidistantFractionation )
                 || ( ! cameraDetector.Fractionating.SupportsVaridistantFractionation && fractionationType is IVaridistantFractionation )
                 || ( ! cameraDetector.Fractionating.SupportsEerFractionation         && fractionationType is IEerFractionation ) )
            {
                throw new System.NotSupportedException( $"{ cameraDetector.Name }{ additionalCameraDescription } does not support { fractionationType.GetType() }" );
            }
        }
        
        #endregion

        #region IRevisor Implementation
        
        void IRevisor<TCameraAcqParams, TCameraContext>.SetParametersAndReviseContextForSingleAcquisition( TCameraAcqParams acqParameters, TCameraContext context )
        {
            SetParametersAndReviseContextForSingleAcquisition( acqParameters, context );
        }

        void IRevisor<TCameraAcqParams, TCameraContext>.SetParametersAndReviseContextForContinuousAcquisition( TCameraAcqParams acqParameters, TCameraContext context )
        {
            SetParametersAndReviseContextForContinuousAcquisition( acqParameters, context );
        }

        void IRevisor<TCameraAcqParams, TCameraContext>.ReviseParameters( TCameraAcqParams acqParameters, TCameraContext context, bool isContinuousAcquisition )
        {
            ReviseParameters( acqParameters, context, isContinuousAcquisition );
        }

        /// <summary>
        /// Through the interface the description is always passed explicitly, so the null default
        /// applies only to calls from derived classes.
        /// </summary>
        void IRevisor<TCameraAcqParams, TCameraContext>.VerifyFractionationType( ICameraDetector cameraDetector, IFractionationType fractionationType, string additionalCameraDescription )
        {
            VerifyFractionationType( cameraDetector, fractionationType, additionalCameraDescription );
        }
        
        protected abstract void SetParametersAndReviseContextForSingleAcquisition( TCameraAcqParams acqParameters, TCameraContext context );
        
        protected abstract void SetParametersAndReviseContextForContinuousAcquisition( TCameraAcqParams acqParameters, TCameraContext context );

        protected abstract void ReviseParameters( TCameraAcqParams acqParameters, TCameraContext context, bool isContinuousAcquisition );
        #endregion
    }
}
