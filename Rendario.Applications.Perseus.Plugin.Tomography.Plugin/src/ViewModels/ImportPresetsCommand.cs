/*
 * Wraps the import of tomography presets as an asynchronous command that cannot be started while
 * any of its tasks is still running.
 */
using System.Linq;
using System.Threading.Tasks;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Manager;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.ViewModels
{
    public class ImportPresetsCommand : AsyncCommand
    {
        private readonly ITomographyImportService tomographyImportService;

        public ImportPresetsCommand(ITomographyImportService tomographyImportService)
        {
            this.tomographyImportService = tomographyImportService;
        }

        public override bool CanExecute()
        {
            // Disabled while RunningTasks holds any entry.
            return !RunningTasks.Any();
        }

        public override Task ExecuteAsync()
        {
            // The import runs synchronously on the calling thread, and an already finished task is
            // returned.
            tomographyImportService.ImportPresets();

            return Task.CompletedTask;
        }
    }
}
