/*
 * Gives the plugin's main menu a command that imports an AutoTEM project file. Running the command
 * asks the dialog service for a .dat file and passes the chosen path to the import service. Any
 * exception from the import is written to the log and shown in an error message box, so a failed
 * import is not rethrown out of the command.
 */
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.ViewModels;
using System;

namespace Plugin.Cryo.ViewModels
{
    public class PluginMainMenuViewModel : ViewModelBase
    {
        private readonly IDialogService dialogService;
        private readonly IAutoTemFileImportService autoTemFileImportService;

        public PluginMainMenuViewModel(IDialogService dialogService, IAutoTemFileImportService autoTemFileImportService)
        {
            this.dialogService = dialogService;
            this.autoTemFileImportService = autoTemFileImportService;

            // The can-execute predicate always returns true, so the import command is never
            // disabled.
            this.ImportAutoTemProjectCommand = new MapsCommand(_ => this.ImportAutoTemProject(), () => true);
        }

        public System.Windows.Input.ICommand ImportAutoTemProjectCommand { get; }

        private void ImportAutoTemProject()
        {
            var result = this.dialogService.PromptForOpenFile(extension: "dat", filter: "AutoTEM project files (*.dat)|*.dat");
            // Any result other than OK, such as a cancelled dialog, ends here without calling the
            // import service.
            if (result.Result != Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog.Result.OK)
            {
                return;
            }

            try
            {
                this.autoTemFileImportService.ImportProject(result.SelectedFilename);
            }
            catch (Exception ex)
            {
                Maps.Plugins.Services.Log.Error("Error importing tile set", ex);
                this.dialogService.ShowMessage("Import failed", "Cannot import AutoTEM project file", Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog.ButtonPreset.OK, Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog.DialogIcon.Error);
            }
        }
    }
}
