/*
 * Builds STEM auto-eucentric from a STEM acquisition task, made from the detector, dwell time and
 * binning, and EucentricSearch's stage-height search.
 */
using Rendario.Applications.Common.Tasks;
using Rendario.Applications.Functions.Autofunctions;

namespace Rendario.Applications.AutoFunctionsInterface.BusinessLogic.AutoFunctions
{
	/// <summary>
	/// STEM auto-eucentric: the stage height search of the TEM auto-eucentric on STEM images.
	/// </summary>
	internal class StemAutoEucentricAutoFunction : AutoFunctionBase
	{
		public StemAutoEucentricAutoFunction(StemAcquisitionSettings acquisitionSettings,
			ProgressUpdateDelegate onProgressDelegate, ShowMessageDelegate onMessageDelegate, ShowMessageDelegate onNotificationDelegate, ShowMessageDelegate onErrorDelegate,
			IAcquireImageTaskFactory acquireImageTaskFactory)
			: base(onProgressDelegate, onMessageDelegate, onNotificationDelegate, onErrorDelegate)
		{
			Id = AutofunctionId.StemAutoEucentric;
			// The tilt is passed as a lambda, so FinalStageTiltAngle is read when the search
			// prepares; setting it after construction still takes effect.
			Task = EucentricSearch.Create(acquireImageTaskFactory.CreateStemAcquireImageTask(acquisitionSettings.Detector, acquisitionSettings.DwellTime, acquisitionSettings.Binning),
				() => FinalStageTiltAngle);
			SubscribeFeedbackEvents();
		}

		public double FinalStageTiltAngle { get; set; } = AutoFunctionsDefaultValues.StemAutoEucentric.FinalStageTiltAngle;
	}
}
