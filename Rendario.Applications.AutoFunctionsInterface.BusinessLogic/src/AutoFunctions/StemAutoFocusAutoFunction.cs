/*
 * Builds STEM autofocus as a SharpestImageSearchTask that steps the illumination's STEM defocus,
 * using images from a STEM acquisition task made from the detector, dwell time and binning.
 */
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Tasks;
using Rendario.Applications.Functions.Autofunctions;

namespace Rendario.Applications.AutoFunctionsInterface.BusinessLogic.AutoFunctions
{
	/// <summary>
	/// STEM autofocus: steps the STEM defocus around its current value and keeps the one giving the sharpest
	/// STEM image.
	/// </summary>
	internal class StemAutoFocusAutoFunction : AutoFunctionBase
	{
		public StemAutoFocusAutoFunction(StemAcquisitionSettings acquisitionSettings,
			ProgressUpdateDelegate onProgressDelegate, ShowMessageDelegate onMessageDelegate, ShowMessageDelegate onNotificationDelegate, ShowMessageDelegate onErrorDelegate,
			IAcquireImageTaskFactory acquireImageTaskFactory)
			: base(onProgressDelegate, onMessageDelegate, onNotificationDelegate, onErrorDelegate)
		{
			Id = AutofunctionId.StemAutoFocus;
			IAcquireImageTask acquire = acquireImageTaskFactory.CreateStemAcquireImageTask(acquisitionSettings.Detector, acquisitionSettings.DwellTime, acquisitionSettings.Binning);
			IIllumination illumination = OmpFactory.Instrument.Column.Optics.Illumination;
			// This takes its range and step count from the TemAutoFocus defaults. 2n+1 steps put
			// one value at the current defocus and the rest symmetric around it: with n = 3 and
			// range r, the seven values are the current defocus plus -r, -2r/3, -r/3, 0, r/3, 2r/3
			// and r.
			Task = new SharpestImageSearchTask(() => illumination.GetStemDefocus(), v => illumination.SetStemDefocus(v),
				AutoFunctionsDefaultValues.TemAutoFocus.MaximumFocusChange, 2 * AutoFunctionsDefaultValues.TemAutoFocus.MaximumIterations + 1, acquire.Acquire);
			SubscribeFeedbackEvents();
		}

		public FocusMethod Method { get; set; }
	}
}
