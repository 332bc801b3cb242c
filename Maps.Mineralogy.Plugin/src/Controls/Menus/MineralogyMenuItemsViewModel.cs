/*
 * Menu view model that imports a mineralogy measurement template CSV into tile sets. The bound
 * ImportMineralogyCsvCommand asks for a .csv file, then hands the chosen file to a thread-pool
 * task. That task shows a cancellable progress dialog while IMineralogyCsvImportService builds the
 * tile sets. Failures other than cancellation are shown to the user, and unexpected exceptions are
 * logged and reported. The view model also listens for plugin settings changes to refresh the
 * command's availability, and it unsubscribes when disposed.
 */
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogFactoryService;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.ViewModels;
using System;
using System.IO;
using System.Threading.Tasks;
using MessageDialog = Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;

namespace Maps.Mineralogy.Plugin.Controls.Menus;

public class MineralogyMenuItemsViewModel : ViewModelBase
{
	private readonly IMineralogyLoggingService mineralogyLoggingService;

	private readonly IMineralogyCsvImportService mineralogyCsvImportService;

	private readonly IDialogService dialogService;

	private readonly IDialogFactoryService dialogFactoryService;

	private readonly IMineralogyPluginSettingsService mineralogyPluginSettingsService;

	/// <summary>
	/// Folder of the last file submitted for import, offered as the starting folder of the next
	/// open-file prompt. It stays null until the first import.
	/// </summary>
	private string previousDirectory;

	public IMapsCommand ImportMineralogyCsvCommand { get; }

	public MineralogyMenuItemsViewModel(IMineralogyLoggingService mineralogyLoggingService, IMineralogyCsvImportService mineralogyCsvImportService, IDialogService dialogService, IDialogFactoryService dialogFactoryService, IMineralogyPluginSettingsService mineralogyPluginSettingsService)
	{
		this.mineralogyLoggingService = mineralogyLoggingService;
		this.mineralogyCsvImportService = mineralogyCsvImportService;
		this.dialogService = dialogService;
		this.dialogFactoryService = dialogFactoryService;
		this.mineralogyPluginSettingsService = mineralogyPluginSettingsService;
		ImportMineralogyCsvCommand = new MapsCommand(delegate
		{
			ImportMineralogyCsv();
		}, "ImportMineralogyCsvCommand");
		// This subscription to the shared settings object is removed in OnDispose, so the view
		// model must be disposed to stop receiving settings events.
		mineralogyPluginSettingsService.Settings.Changed += MineralogyPluginSettings_Changed;
	}

	protected override void OnDispose(bool disposing)
	{
		if (disposing)
		{
			mineralogyPluginSettingsService.Settings.Changed -= MineralogyPluginSettings_Changed;
		}
		base.OnDispose(disposing);
	}

	private void MineralogyPluginSettings_Changed(object sender, EventArgs e)
	{
		ImportMineralogyCsvCommand.RaiseCanExecuteChanged();
	}

	private void ImportMineralogyCsv()
	{
		FilePromptResults results = dialogService.PromptForOpenFile("Import Mineralogy Measurement Template", previousDirectory, "", "Mineralogy Measurement Template (*.csv)|*.csv", "csv");
		if (results.Result == MessageDialog.Result.OK)
		{
			// The import runs on a thread-pool task, so the command returns at once. ImportAsync
			// catches its own exceptions because the returned task is not kept or observed.
			Task.Factory.StartNew(delegate
			{
				ImportAsync(results);
			});
		}
	}

	private void ImportAsync(FilePromptResults results)
	{
		try
		{
			IMineralogyCsvImportResult result = null;
			// The progress dialog is disposed when this block ends, before the result is checked
			// and any error message is shown.
			using (Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.ProgressDialog.IProgressDialogViewModel<Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.ProgressDialog.Contents.IProgressContentViewModel> progressDialogViewModel = dialogFactoryService.CreateProgressDialog("Importing Mineralogy Measurement Template File", "Creating tile sets from csv file..."))
			{
				progressDialogViewModel.IsCancelVisible = true;
				progressDialogViewModel.ShowDialog();
				previousDirectory = Path.GetDirectoryName(results.SelectedFilename);
				result = mineralogyCsvImportService.CreateTileSetsFromCsv(results.SelectedFilename, delegate(double progress)
				{
					// The reported value is scaled by 100, so 0.25 is shown as 25.
					progressDialogViewModel.Content.Progress = 100.0 * progress;
				}, progressDialogViewModel.CancellationToken);
			}
			if (!result.Succeeded)
			{
				// A cancelled import ends silently; only other failures show the service's error
				// message.
				if (!result.Cancelled)
				{
					string message = "Mineralogy measurement template could not be imported due to the following:\n\n" + result.ErrorMessage + "\n\nPlease fix the mineralogy measurement template file and try again.";
					dialogService.ShowMessage("Import Failed", message, MessageDialog.ButtonPreset.None, MessageDialog.DialogIcon.Error);
				}
			}
		}
		catch (Exception ex)
		{
			// Any exception from the dialogs or the import service lands here, including one
			// thrown before result is set; it is logged and then shown.
			string message = "Error importing mineralogy measurement template";
			mineralogyLoggingService.Error(message, ex);
			dialogService.ShowUnexpectedError(message, ex);
		}
	}
}
