/*
 * Builds TEM autofocus as a SharpestImageSearchTask that steps the projection defocus, using
 * images from a TEM acquisition task built from the retrieved acquisition settings.
 */
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Tasks;
using Rendario.Applications.Functions.Autofunctions;
using Rendario.SharedObjects;

namespace Rendario.Applications.AutoFunctionsInterface.BusinessLogic.AutoFunctions
{
	/// <summary>
	/// TEM autofocus: steps the defocus around its current value and keeps the one giving the sharpest camera image.
	/// </summary>
	internal class TemAutoFocusAutoFunction : AutoFunctionBase
	{
		public TemAutoFocusAutoFunction(TemAcquisitionSettings acquisitionSettings, IAcquireImageTaskFactory acquireImageTaskFactory,
			ProgressUpdateDelegate onProgressDelegate, ShowMessageDelegate onMessageDelegate, ShowMessageDelegate onNotificationDelegate, ShowMessageDelegate onErrorDelegate)
			: base(onProgressDelegate, onMessageDelegate, onNotificationDelegate, onErrorDelegate)
		{
			Id = AutofunctionId.TemAutoFocus;
			Acquisition acquisition = AcquisitionSettingsRetriever.Retrieve(acquisitionSettings);
			IAcquireImageTask acquire = acquireImageTaskFactory.CreateTemAcquireImageTask(acquisition);
			IProjection projection = OmpFactory.Instrument.Column.Optics.Projection;
			// The defocus is read and written through lambdas, so the search reads the current
			// value when it runs and can restore it. With MaximumIterations at 5 there are 11
			// steps, each 2 × range / 10 apart.
			Task = new SharpestImageSearchTask(() => projection.Defocus, v => projection.Defocus = v,
				AutoFunctionsDefaultValues.TemAutoFocus.MaximumFocusChange, 2 * AutoFunctionsDefaultValues.TemAutoFocus.MaximumIterations + 1, acquire.Acquire);
			SubscribeFeedbackEvents();
		}
	}
}
