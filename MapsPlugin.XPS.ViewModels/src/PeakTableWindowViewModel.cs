/*
 * Titles a peak table window and owns a PeakTableViewModel built from the given table, disposing
 * it along with the window.
 */
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Views.Services.DialogFactoryService.Dialogs;
using Maps.Common.Services;
using MapsPlugin.XPS.Manager;

namespace MapsPlugin.XPS.ViewModels
{
    public class PeakTableWindowViewModel : WindowViewModelBase
    {
        private IProjectManagerService projectService => MapsServices.GetService<IProjectManagerService>();
        public PeakTableWindowViewModel(string title, PeakTable peakTable)
        {
            Title = title;
            // A null peakTable still yields a view model, one whose DataTable is null.
            PeakTable = new PeakTableViewModel(peakTable);
        }

        protected override void OnDispose(bool disposing)
        {
            if (disposing)
            {
                PeakTable.Dispose();
            }

            base.OnDispose(disposing);
        }

        /// <summary>
        /// Nothing sets this here, so it starts false.
        /// </summary>
        public override bool IsModal { get; set; }

        public PeakTableViewModel PeakTable { get; }
    }
}
