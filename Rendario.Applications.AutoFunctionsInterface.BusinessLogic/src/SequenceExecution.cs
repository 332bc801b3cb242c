/*
 * Wraps a SequenceRunnerTask so callers can run or undo an auto-function sequence on a dedicated
 * background thread, query its state and receive its events. The constructor subscribes to the
 * runner's feedback and to instrument changes: magnification, valves, high voltage, column mode,
 * the C2 aperture if one exists, and a field emission source if fitted. Each instrument change is
 * passed to one of the runner's Adapt methods. Runner events are re-raised through this class's
 * own event types. Dispose detaches every handler, stops the thread and calls DestroyOneOmp.
 */
using System;
using System.Linq;
using System.Threading;

using Rendario.Applications.AutoFunctions.BusinessLogic.Tasks.AutoDirectAlignments.SequenceRunner;
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Tasks;
using Rendario.Applications.Functions.Autofunctions;

namespace Rendario.Applications.AutoFunctionsInterface.BusinessLogic
{
	public class SequenceExecution : AutoFunctionsBase, ISequenceExecution, ISequenceExecutionEvents, IDisposable
	{
		public event EventHandler<SequenceEventArgs> SequenceChanged;
		public event EventHandler<SequenceRunningStateEventArgs> SequenceRunningStateChanged;
		public event EventHandler<MessageEventArgs> MessageChanged;
		public event EventHandler<ProgressEventArgs> ProgressChanged;
		public event EventHandler<ImageEventArgs> NewImageAvailable;

		/// <summary>
		/// Passed as the thread start argument to RunSequence to choose between running and
		/// undoing.
		/// </summary>
		public enum RunSequenceMode
		{
			Run,
			Undo,
		}

		private SequenceRunnerTask sequenceRunner;
		/// <summary>
		/// Replaced by a new thread on each Start, StartWithChecks or Undo. The thread created in
		/// the constructor is never started; it only gives RunningState and Dispose something whose
		/// IsAlive can be read before any run.
		/// </summary>
		private Thread sequenceRunnerThread;
		/// <summary>
		/// True only while RunSequence executes in undo mode. It lets RunningState and the status
		/// forwarder report Undoing instead of Running.
		/// </summary>
		private bool undoing;

		private readonly LogMessage log = new LogMessage("SequenceExecution", typeof(SequenceExecution));

		public SequenceExecution()
		{
			OmpFactory.InstrumentRequested += OnInstrumentRequested;
			sequenceRunner = new SequenceRunnerTask();
			sequenceRunner.MessagePosted += sequenceRunner_MessagePosted;
			sequenceRunner.NotificationPosted += sequenceRunner_NotificationPosted;
			sequenceRunner.ErrorPosted += sequenceRunner_ErrorPosted;
			sequenceRunner.ExecutionStatusChange += sequenceRunner_ExecutionStatusChange;
			sequenceRunner.ProgressChanged += sequenceRunner_ProgressChanged;
			sequenceRunner.SequenceChanged += sequenceRunner_SequenceChanged;
			sequenceRunner.NewImageAvailable += sequenceRunner_NewImageAvailable;
			sequenceRunnerThread = new Thread(RunSequence) { IsBackground = true };

			OmpFactory.Instrument.Column.Optics.Projection.MagnificationChanged += Projection_MagnificationChanged;
			OmpFactory.Instrument.Vacuum.ValveStateChanged += Vacuum_ValveStateChanged;
			OmpFactory.Instrument.Column.Source.HighVoltageChanged += ColumnSource_HighVoltageChanged;
			OmpFactory.Instrument.Column.Source.HighVoltageStateChanged += ColumnSource_HighVoltageStateChanged;
			OmpFactory.Instrument.Column.ColumnModeChanged += ColumnModeChanged;
			// The C2 aperture mechanism may be absent, so its handler is attached only when one is
			// found. Dispose repeats the same lookup to detach it.
			if (OmpFactory.Instrument.Column.ApertureMechanisms.Where(x => x.Id == ApertureMechanismId.C2).Count() > 0)
			{
				OmpFactory.Instrument.Column.ApertureMechanisms.Where(x => x.Id == ApertureMechanismId.C2).First().SelectedApertureChanged += Apertures_SelectedApertureChanged;
			}
			// Field emission events exist only for that source type. Dispose checks the same
			// condition before detaching.
			if (OmpFactory.Instrument.Column.Source.Type == SourceType.FieldEmissionSource)
			{
				OmpFactory.Instrument.Column.Source.FieldEmissionSource.StateChanged += FieldEmissionSource_StateChanged;
				OmpFactory.Instrument.Column.Source.FieldEmissionSource.GunlensSettingChanged += FieldEmissionSource_GunlensSettingChanged;
			}
		}

		public bool CanStart
		{
			get { return sequenceRunner.CanStart(); }
		}

		public Sequence CurrentSequence
		{
			get { return sequenceRunner.CurrentSequence; }
		}

		public string ErrorText
		{
			get { return sequenceRunner.ErrorText; }
		}

		public bool IsUndoAvailable
		{
			get { return sequenceRunner.IsUndoAvailable(); }
		}

		public string UndoInformation
		{
			get { return sequenceRunner.UndoInformation; }
		}

		public double Progress
		{
			get { return sequenceRunner.SequenceProgress; }
		}

		public string DependencyError
		{
			get
			{
				// IsComplete is called first and its result discarded, so DependencyError is read
				// only after that check has run.
				sequenceRunner.IsComplete();

				return sequenceRunner.DependencyError;
			}
		}

		public string LastMessage { get; private set; }

		public SequenceRunningState RunningState
		{
			get
			{
				// NotRunning whenever the thread has ended, whatever the runner reports. While the
				// thread is alive, Idle and Finished also mean NotRunning, Stopping maps to
				// Stopping, and every other status becomes Undoing or Running depending on the
				// undoing flag.
				if (sequenceRunnerThread.IsAlive)
				{
					switch (sequenceRunner.ExecutionStatus)
					{
						case TaskExecutionStatus.Idle:
						case TaskExecutionStatus.Finished:
							return SequenceRunningState.NotRunning;
						case TaskExecutionStatus.Stopping:
							return SequenceRunningState.Stopping;
						default:
							{
								if (undoing)
								{
									return SequenceRunningState.Undoing;
								}

								return SequenceRunningState.Running;
							}
					}
				}

				return SequenceRunningState.NotRunning;
			}
		}

		public bool CanStartWithChecks(out string preconditionError)
		{
			return sequenceRunner.CanStartWithChecks(out preconditionError);
		}

		/// <summary>
		/// Returns as soon as the thread starts. True means only that CanStart held; the outcome of
		/// the run arrives through the events.
		/// </summary>
		public bool Start()
		{
			if (CanStart)
			{
				sequenceRunnerThread = new Thread(RunSequence) { IsBackground = true };
				sequenceRunnerThread.Start(RunSequenceMode.Run);

				return true;
			}
			log.Developer1.Error("Cannot start sequence. Preconditions are not correct.");

			return false;
		}

		public bool StartWithChecks(out string calibrationError)
		{
			// Preset because the && skips IsCalibrated when the preconditions fail, and an out
			// parameter must always be assigned. The precondition text itself is not passed back
			// to the caller.
			calibrationError = "";
			string preconditionError;
			if (CanStartWithChecks(out preconditionError) && IsCalibrated(out calibrationError))
			{
				sequenceRunnerThread = new Thread(RunSequence) { IsBackground = true };
				sequenceRunnerThread.Start(RunSequenceMode.Run);

				return true;
			}
			log.Developer1.Error("StartWithChecks: Cannot start sequence. Preconditions are not correct.");

			return false;
		}

		public void Stop()
		{
			sequenceRunner.Stop();
		}

		public bool Undo()
		{
			// Undo is gated by IsUndoAvailable, not by CanStart.
			if (IsUndoAvailable)
			{
				sequenceRunnerThread = new Thread(RunSequence) { IsBackground = true };
				sequenceRunnerThread.Start(RunSequenceMode.Undo);

				return true;
			}
			log.Developer1.Error("Cannot undo sequence. The current instrument conditions are not compatible with the undo settings.");

			return false;
		}

		public void SetSelected(string functionName, bool selected)
		{
			log.Developer1.Information("SetSelected(" + functionName + ", " + Convert.ToString(selected) + ")");
			sequenceRunner.SetSelected(functionName, selected);
		}

		/// <summary>
		/// Exceptions from Execute are logged as warnings and not rethrown, since an unhandled
		/// exception on this thread would end the process. In undo mode, undoing is reset after the
		/// try/catch, so it clears whether Execute returns or throws.
		/// </summary>
		private void RunSequence(object runMode)
		{
			if ((RunSequenceMode)runMode == RunSequenceMode.Undo)
			{
				undoing = true;
				try
				{
					sequenceRunner.Mode = SequenceRunnerTask.SequenceMode.Undo;
					sequenceRunner.Execute();
				}
				catch (Exception e)
				{
					log.Developer1.Warning(e.Message, e);
				}
				undoing = false;
			}
			else
			{
				try
				{
					sequenceRunner.Mode = SequenceRunnerTask.SequenceMode.Run;
					sequenceRunner.Execute();
				}
				catch (Exception e)
				{
					log.Developer1.Warning(e.Message, e);
				}
			}
		}

		private bool IsCalibrated(out string calibrationError)
		{
			return sequenceRunner.IsCalibrated(out calibrationError);
		}

		public void Dispose()
		{
			// Instrument handlers are detached first, so no further Adapt calls are routed to the
			// runner during teardown.
			OmpFactory.Instrument.Column.Optics.Projection.MagnificationChanged -= Projection_MagnificationChanged;
			OmpFactory.Instrument.Vacuum.ValveStateChanged -= Vacuum_ValveStateChanged;
			OmpFactory.Instrument.Column.Source.HighVoltageChanged -= ColumnSource_HighVoltageChanged;
			OmpFactory.Instrument.Column.Source.HighVoltageStateChanged -= ColumnSource_HighVoltageStateChanged;
			OmpFactory.Instrument.Column.ColumnModeChanged -= ColumnModeChanged;
			if (OmpFactory.Instrument.Column.ApertureMechanisms.Where(x => x.Id == ApertureMechanismId.C2).Count() > 0)
			{
				OmpFactory.Instrument.Column.ApertureMechanisms.Where(x => x.Id == ApertureMechanismId.C2).First().SelectedApertureChanged -= Apertures_SelectedApertureChanged;
			}
			if (OmpFactory.Instrument.Column.Source.Type == SourceType.FieldEmissionSource)
			{
				OmpFactory.Instrument.Column.Source.FieldEmissionSource.StateChanged -= FieldEmissionSource_StateChanged;
				OmpFactory.Instrument.Column.Source.FieldEmissionSource.GunlensSettingChanged -= FieldEmissionSource_GunlensSettingChanged;
			}

			if (sequenceRunner != null)
			{
				// The runner is asked to stop and given up to one second to finish. If the thread
				// is still alive after that, it is aborted and given one more second.
				if (sequenceRunnerThread.IsAlive)
				{
					sequenceRunner.Stop();
					sequenceRunnerThread.Join(1000);
				}
				if (sequenceRunnerThread.IsAlive)
				{
					sequenceRunnerThread.Abort();
					sequenceRunnerThread.Join(1000);
				}
				sequenceRunner.MessagePosted -= sequenceRunner_MessagePosted;
				sequenceRunner.NotificationPosted -= sequenceRunner_NotificationPosted;
				sequenceRunner.ErrorPosted -= sequenceRunner_ErrorPosted;
				sequenceRunner.ExecutionStatusChange -= sequenceRunner_ExecutionStatusChange;
				sequenceRunner.ProgressChanged -= sequenceRunner_ProgressChanged;
				sequenceRunner.SequenceChanged -= sequenceRunner_SequenceChanged;
				sequenceRunner.NewImageAvailable -= sequenceRunner_NewImageAvailable;
				// Clearing the runner makes a later Dispose skip this block, and the null checks
				// in the instrument handlers then ignore any late change.
				sequenceRunner = null;
			}
			DestroyOneOmp();
		}

		private void sequenceRunner_SequenceChanged(object sender, SequenceEventArgs e)
		{
			if (SequenceChanged != null)
			{
				// The runner, not this object, is passed on as sender, and the same is true for
				// every forwarded event.
				SequenceChanged(sender, e);
			}
		}

		private void sequenceRunner_ProgressChanged(object sender, EventArgs<double> e)
		{
			if (ProgressChanged != null)
			{
				// The runner's raw double is wrapped in ProgressEventArgs without scaling.
				ProgressChanged(sender, new ProgressEventArgs(e.Data));
			}
		}

		private void sequenceRunner_NewImageAvailable(object sender, ImageEventArgs e)
		{
			if (NewImageAvailable != null)
			{
				NewImageAvailable(sender, e);
			}
		}

		private void sequenceRunner_ExecutionStatusChange(object sender, EventArgs<TaskExecutionStatus> e)
		{
			// Uses the same status mapping as RunningState, but without the IsAlive check. The
			// state is only computed when someone is subscribed.
			if (SequenceRunningStateChanged != null)
			{
				SequenceRunningState result;
				switch (e.Data)
				{
					case TaskExecutionStatus.Idle:
					case TaskExecutionStatus.Finished:
						result = SequenceRunningState.NotRunning;
						break;
					case TaskExecutionStatus.Stopping:
						result = SequenceRunningState.Stopping;
						break;
					default:
						{
							if (undoing)
							{
								result = SequenceRunningState.Undoing;
							}
							else
							{
								result = SequenceRunningState.Running;
							}
							break;
						}
				}
				SequenceRunningStateChanged(sender, new SequenceRunningStateEventArgs(result));
			}
		}

		/// <summary>
		/// Plain messages are received but not forwarded. Only notifications and errors reach
		/// LastMessage and MessageChanged.
		/// </summary>
		private void sequenceRunner_MessagePosted(object sender, EventArgs<string> e)
		{
		}

		private void sequenceRunner_NotificationPosted(object sender, FeedbackSourceEventArgs e)
		{
			// Notifications and errors share MessageChanged and LastMessage, so a listener cannot
			// tell them apart, and LastMessage holds whichever arrived last.
			LastMessage = e.Message;
			if (MessageChanged != null)
			{
				MessageChanged(sender, new MessageEventArgs(e.Message));
			}
		}

		private void sequenceRunner_ErrorPosted(object sender, FeedbackSourceEventArgs e)
		{
			LastMessage = e.Message;
			if (MessageChanged != null)
			{
				MessageChanged(sender, new MessageEventArgs(e.Message));
			}
		}

		private void Projection_MagnificationChanged(object sender, EventArgs e)
		{
			// Each instrument handler checks for null because Dispose may already have cleared the
			// runner.
			if (sequenceRunner != null)
			{
				sequenceRunner.AdaptToMagnificationChange();
			}
		}

		private void Vacuum_ValveStateChanged(ValveState val)
		{
			if (sequenceRunner != null)
			{
				sequenceRunner.AdaptToValveStateChange();
			}
		}

		private void ColumnSource_HighVoltageChanged(object sender, EventArgs e)
		{
			if (sequenceRunner != null)
			{
				sequenceRunner.AdaptToHighVoltageChange();
			}
		}

		private void ColumnSource_HighVoltageStateChanged(object sender, EventArgs e)
		{
			if (sequenceRunner != null)
			{
				sequenceRunner.AdaptToHighVoltageStateChange();
			}
		}

		private void ColumnModeChanged(object sender, EventArgs e)
		{
			if (sequenceRunner != null)
			{
				sequenceRunner.AdaptToColumnModeChange();
			}
		}

		private void FieldEmissionSource_StateChanged(FieldEmissionSourceState val)
		{
			if (sequenceRunner != null)
			{
				sequenceRunner.AdaptToSourceStateChange();
			}
		}

		private void FieldEmissionSource_GunlensSettingChanged(object sender, EventArgs e)
		{
			if (sequenceRunner != null)
			{
				sequenceRunner.AdaptToGunlensSettingChange();
			}
		}

		private void Apertures_SelectedApertureChanged(object sender, EventArgs e)
		{
			if (sequenceRunner != null)
			{
				sequenceRunner.AdaptToSelectedApertureChange();
			}
		}

		public StemAcquisitionSettings StemAcquisition
		{
			get
			{
				// The acquisition settings live on the runner itself, so these accessors are
				// usable only before Dispose clears it.
				return this.sequenceRunner.StemAcquisition;
			}
			set
			{
				this.sequenceRunner.StemAcquisition = value;
			}
		}

		public TemAcquisitionSettings TemAcquisition
		{
			get
			{
				return this.sequenceRunner.TemAcquisition;
			}
			set
			{
				this.sequenceRunner.TemAcquisition = value;
			}
		}
	}
}
