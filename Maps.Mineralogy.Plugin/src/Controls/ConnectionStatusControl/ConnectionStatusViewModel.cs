/*
 * Exposes the connection and simulation state of the Bruker and Nanomin services as bindable flags
 * for a status view. The constructor subscribes to the services' change events. Each handler
 * queues a PropertyChanged for the affected flags through the dispatcher service, so bindings
 * refresh on the dispatcher's thread. Clicking the Bruker status bubble asks the connection
 * service to restart its verification timer, and OnDispose removes the same subscriptions.
 */
using System;
using System.Windows.Input;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.ViewModels;

namespace Maps.Mineralogy.Plugin.Controls.ConnectionStatusControl
{
	public class ConnectionStatusViewModel : ViewModelBase
	{
		private readonly IBrukerConnectionService brukerConnectionService;
		private readonly INanominWcfService nanominWcfService;
		private readonly IMineralogyPluginSettingsService mineralogySettings;
		private readonly IDispatcherService dispatcherService;

		/// <summary>
		/// Reported as connected only when the service also says it can connect, so IsConnected
		/// true with CanConnect false shows as disconnected.
		/// </summary>
		public bool BrukerServiceConnected => brukerConnectionService.IsConnected && brukerConnectionService.CanConnect;
		public bool BrukerServiceCanConnect => brukerConnectionService.CanConnect;
		public bool NanominServiceConnected => nanominWcfService.IsConnected;
		/// <summary>
		/// Each simulated flag needs both its per-service simulate setting and UseSimulatedResults;
		/// no change notification is raised for these here, so the view only sees new values when
		/// it reads them again.
		/// </summary>
		public bool BrukerSimulated => mineralogySettings.Settings.SimulateBruker && mineralogySettings.Settings.UseSimulatedResults;

		public bool NanominSimulated => mineralogySettings.Settings.SimulateNanomin && mineralogySettings.Settings.UseSimulatedResults;

		public bool BrukerServiceConnectionTimedOut => brukerConnectionService.ConnectionTimedOut;

		public ICommand brukerStatusBubbleClickedCommand
		{
			get => new MapsCommand(_ => OnClickBrukerStatusBubble(), nameof(ConnectionStatusViewModel));
		}
		public ConnectionStatusViewModel(IBrukerConnectionService brukerConnectionService, INanominWcfService nanominWcfService, IMineralogyPluginSettingsService mineralogySettings, IDispatcherService dispatcherService)
		{
			this.brukerConnectionService = brukerConnectionService;
			this.nanominWcfService = nanominWcfService;
			this.mineralogySettings = mineralogySettings;
			this.dispatcherService = dispatcherService;

			brukerConnectionService.IsConnectedChanged += BrukerConnectionService_IsConnectedChanged;
			brukerConnectionService.CanConnectChanged += BrukerConnectionService_CanConnectChanged;
			brukerConnectionService.ConnectionTimedOutChanged += BrukerConnectionService_ConnectionTimedOutChanged;
			nanominWcfService.IsConnectedChanged += NanominWcfService_IsConnectedChanged;
		}

		private void NanominWcfService_IsConnectedChanged(object sender, EventArgs e)
		{
			// If dispatcherService is null, the notification is skipped and the bound value stays
			// as it was.
			dispatcherService?.BeginInvoke(() => OnPropertyChanged(nameof(NanominServiceConnected)));
		}

		private void BrukerConnectionService_IsConnectedChanged(object sender, EventArgs e)
		{
			dispatcherService?.BeginInvoke(() => OnPropertyChanged(nameof(BrukerServiceConnected)));
		}

		private void BrukerConnectionService_CanConnectChanged(object sender, EventArgs e)
		{
			// BrukerServiceConnected also depends on CanConnect, so both properties are announced
			// again when it changes.
			dispatcherService?.BeginInvoke(() => OnPropertyChanged(nameof(BrukerServiceCanConnect)));
			dispatcherService?.BeginInvoke(() => OnPropertyChanged(nameof(BrukerServiceConnected)));
		}

		private void BrukerConnectionService_ConnectionTimedOutChanged(object sender, EventArgs e)
		{
			dispatcherService?.BeginInvoke(() => OnPropertyChanged(nameof(BrukerServiceConnectionTimedOut)));
		}

		private void OnClickBrukerStatusBubble()
		{
			brukerConnectionService.ManuallyRestartConnectionVerificationTimer();
		}

		public bool CanExecuteBrukerStatusBubbleClicked()
		{
			return BrukerServiceConnectionTimedOut;
		}

		protected override void OnDispose(bool disposing)
		{			
			if (disposing)
			{
				// Unsubscribing stops the services from holding this view model through their
				// event delegates and calling it after disposal.
				brukerConnectionService.IsConnectedChanged -= BrukerConnectionService_IsConnectedChanged;
				brukerConnectionService.CanConnectChanged -= BrukerConnectionService_CanConnectChanged;
				brukerConnectionService.ConnectionTimedOutChanged -= BrukerConnectionService_ConnectionTimedOutChanged;

				nanominWcfService.IsConnectedChanged -= NanominWcfService_IsConnectedChanged;
			}

			base.OnDispose(disposing);
		}
	}
}
