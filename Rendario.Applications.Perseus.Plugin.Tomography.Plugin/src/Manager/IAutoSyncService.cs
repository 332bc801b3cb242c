/*
 * Disposable service exposing an auto-sync switch, an event raised when that switch changes, and
 * an event raised when syncing aborts.
 */
using System;
using Rendario.Applications.Perseus.Plugin.TEM.Manager;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Manager
{
	public interface IAutoSyncService:IDisposable
	{
		event EventHandler AutoSyncEnabledChanged;
		event EventHandler<AutoSyncAbortedEventArgs> AutoSyncAborted;
		bool AutoSyncEnabled { get; set; }
	}
}
