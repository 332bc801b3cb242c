using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Tasks;
using Rendario.Applications.Common.Types;
using Rendario.Applications.Functions.Autofunctions;
using Rendario.SharedObjects;

namespace Rendario.Applications.AutoFunctionsInterface.BusinessLogic.AutoFunctions
{
	/// <summary>
	/// TEM auto-eucentric: with the stage tilted to FinalStageTiltAngle, steps the stage height around its
	/// current value and keeps the one giving the sharpest camera image; the tilt goes back afterwards.
	/// </summary>
	internal class TemAutoEucentricAutoFunction : AutoFunctionBase
	{
		public TemAutoEucentricAutoFunction(TemAcquisitionSettings acquisitionSettings, IAcquireImageTaskFactory acquireImageTaskFactory,
			ProgressUpdateDelegate onProgressDelegate, ShowMessageDelegate onMessageDelegate, ShowMessageDelegate onNotificationDelegate, ShowMessageDelegate onErrorDelegate)
			: base(onProgressDelegate, onMessageDelegate, onNotificationDelegate, onErrorDelegate)
		{
			Id = AutofunctionId.TemAutoEucentric;
			Acquisition acquisition = AcquisitionSettingsRetriever.Retrieve(acquisitionSettings);
			Task = EucentricSearch.Create(acquireImageTaskFactory.CreateTemAcquireImageTask(acquisition), () => FinalStageTiltAngle);
			SubscribeFeedbackEvents();
		}

		public double FinalStageTiltAngle { get; set; } = AutoFunctionsDefaultValues.TemAutoEucentric.FinalStageTiltAngle;
	}

	internal static class EucentricSearch
	{
		/// <summary>
		/// A stage height search at the given tilt, returning the stage to its tilt when done.
		/// </summary>
		internal static SharpestImageSearchTask Create(IAcquireImageTask acquire, System.Func<double> tiltAngle)
		{
			IStage stage = OmpFactory.Instrument.Column.Stage;
			double startTilt = 0;
			var task = new SharpestImageSearchTask(() => stage.Position.Z,
				z => stage.Move(new StagePosition(0, 0, z), false, StageAxisMask.Z),
				AutoFunctionsDefaultValues.TemAutoEucentric.MaximumZMoveDeviationFromExpectation,
				2 * AutoFunctionsDefaultValues.TemAutoEucentric.MaximumIterations + 1, acquire.Acquire);
			task.Prepare = () =>
			{
				startTilt = stage.Position.A;
				stage.Move(new StagePosition(0, 0, 0, tiltAngle(), 0), false, StageAxisMask.A);
			};
			task.Finish = () => stage.Move(new StagePosition(0, 0, 0, startTilt, 0), false, StageAxisMask.A);
			return task;
		}
	}
}
