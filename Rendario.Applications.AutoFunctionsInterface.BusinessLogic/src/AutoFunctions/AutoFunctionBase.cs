/*
 * Base for auto functions that run an IControllableTask on a BackgroundWorker and turn its outcome
 * into Started, Succeeded, Stopped or Failed events. A derived class sets Task and Id, and may
 * call SubscribeFeedbackEvents to route the task's progress, message, notification and error
 * feedback to the four delegates given to the constructor. Start then hands the task to the
 * worker, and the completion handler maps the exception the task ended with, if any, to the event
 * raised.
 */
using System;
using System.ComponentModel;
using System.Threading;

using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Tasks;
using Rendario.Applications.Functions.Autofunctions;

namespace Rendario.Applications.AutoFunctionsInterface.BusinessLogic.AutoFunctions
{
	internal abstract class AutoFunctionBase: IAutoFunction
	{
		public delegate void ProgressUpdateDelegate(double progress);
		public delegate void ShowMessageDelegate(string message);

		public event EventHandler<EventArgs> Started;
		public event EventHandler<EventArgs> Stopped;
		public event EventHandler<EventArgs<string>> Failed;
		public event EventHandler<EventArgs> Succeeded;

		public AutofunctionId Id
		{
			get { return id; }
			protected set { id = value; }
		}

		public IControllableTask Task
		{
			get { return task; }
			set { task = value; }
		}

		/// <summary>
		/// Task must be set before Start. It is passed to the worker as its argument and read back
		/// from it in OnBackgroundWorkerDoWork, which also stores it in the field again. A new
		/// worker is created on each call.
		/// </summary>
		public virtual void Start()
		{
			BackgroundWorker backgroundWorker = new BackgroundWorker();
			backgroundWorker.DoWork += OnBackgroundWorkerDoWork;
			backgroundWorker.RunWorkerCompleted += OnBackgroundWorkerRunWorkerCompleted;
			backgroundWorker.RunWorkerAsync(Task);
		}

		/// <summary>
		/// Stop only signals the task and does not wait. Stopped is raised later, and only if
		/// Execute then ends with a TaskStoppedException.
		/// </summary>
		public virtual void Stop()
		{
			Task.Stop();
		}

		/// <summary>
		/// The delegates are stored as given, and the forwarding handlers call them without a null
		/// check. Each delegate must therefore be non-null for any feedback kind that is
		/// subscribed.
		/// </summary>
		protected AutoFunctionBase(ProgressUpdateDelegate onProgressDelegate, ShowMessageDelegate onMessageDelegate, ShowMessageDelegate onNotificationDelegate, ShowMessageDelegate onErrorDelegate)
		{
			onProgress = onProgressDelegate;
			onMessage = onMessageDelegate;
			onError = onErrorDelegate;
			onNotification = onNotificationDelegate;
		}

		protected void OnProgressChanged(object sender, EventArgs<double> progress)
		{
			onProgress(progress.Data);
		}

		protected void OnMessagePosted(object sender, EventArgs<string> message)
		{
			onMessage(message.Data);
		}

		protected void OnNotificationPosted(object sender, FeedbackSourceEventArgs e)
		{
			onNotification(e.Message);
		}

		protected void OnErrorPosted(object sender, FeedbackSourceEventArgs e)
		{
			onError(e.Message);
		}

		/// <summary>
		/// Has an effect only when Task implements IFeedbackSource, so it must be called after Task
		/// is assigned. Each call adds the handlers again, so calling it twice forwards every event
		/// twice.
		/// </summary>
		protected void SubscribeFeedbackEvents()
		{
			IFeedbackSource source = Task as IFeedbackSource;
			if (source != null)
			{
				source.MessagePosted += OnMessagePosted;
				source.NotificationPosted += OnNotificationPosted;
				source.ErrorPosted += OnErrorPosted;
				source.ProgressChanged += OnProgressChanged;
			}
		}

		protected void NotifyExecutionStopped()
		{
			if (Stopped != null)
			{
				Stopped(this, EventArgs.Empty);
			}
		}

		protected void NotifyExecutionSucceeded()
		{
			if (Succeeded != null)
			{
				Succeeded(this, EventArgs.Empty);
			}
		}

		protected void NotifyExecutionFailed(string message)
		{
			if (Failed != null)
			{
				Failed(this, new EventArgs<string>(message));
			}
		}

		protected void NotifyExecutionStarted()
		{
			if (Started != null)
			{
				Started(this, EventArgs.Empty);
			}
		}

		private static LogMessage Log = new LogMessage(Common.General.LogOriginator, typeof(AutoFunctionBase));

		private IControllableTask task;
		private AutofunctionId id;
		private ProgressUpdateDelegate onProgress;
		private ShowMessageDelegate onMessage;
		private ShowMessageDelegate onNotification;
		private ShowMessageDelegate onError;

		/// <summary>
		/// Runs on a worker thread, so Started is raised off the caller's thread. Any exception
		/// from Execute is caught by BackgroundWorker and arrives in e.Error of the completed
		/// handler.
		/// </summary>
		private void OnBackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
		{
			Log.Developer2.Information("OnBackgroundWorkerDoWork", "Working for {0} on thread {1}", id, Thread.CurrentThread.ManagedThreadId);

			NotifyExecutionStarted();
			task = (IControllableTask)e.Argument;
			task.Execute();
		}

		/// <summary>
		/// Runs on the synchronization context captured by RunWorkerAsync, or on a pool thread when
		/// there is none, and the log line records which thread. TaskFailedException passes its own
		/// message to Failed, TaskStoppedException becomes Stopped, any other exception is logged
		/// in full but reported with a generic text, and no exception means Succeeded.
		/// </summary>
		private void OnBackgroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			Log.Developer2.Information("OnBackgroundWorkerRunWorkerCompleted", "Completed for {0} on thread {1}", id, Thread.CurrentThread.ManagedThreadId);

			if (e.Error != null)
			{
				if (e.Error is TaskFailedException)
				{
					Log.Developer2.Information("OnBackgroundWorkerRunWorkerCompleted", "TaskFailedException in task. {0}.", e.Error.ToString());

					NotifyExecutionFailed(e.Error.Message);
				}
				else if (e.Error is TaskStoppedException)
				{
					Log.Developer2.Information("OnBackgroundWorkerRunWorkerCompleted", "Background work was cancelled.");

					NotifyExecutionStopped();
				}
				else
				{
					Log.Developer2.Information("OnBackgroundWorkerRunWorkerCompleted", "Exception in task. {0}.", e.Error.ToString());

					NotifyExecutionFailed("An unknown error occurred.");
				}
			}
			else
			{
				NotifyExecutionSucceeded();
			}
		}
	}
}
