/*
 * Describes one spectrum for display by choosing between its chart file and its image file, and
 * opens an enlarged view of it in a custom dialog.
 */
using System.Windows.Input;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.ViewModels;
using MapsPlugin.XPS.Manager;

namespace MapsPlugin.XPS.ViewModels
{
    public class SpectrumViewModel : ViewModelBase
    {
        private readonly IDialogService dialogService;

        public SpectrumViewModel(IServiceLocator serviceFactory, XpsSpectrum spectrum)
        {
            this.dialogService = serviceFactory.GetService<IDialogService>();
            Name = spectrum.Name;
            // The chart path wins whenever it is non-empty; otherwise the image path is used,
            // which may itself be null or empty, and IsChart records which of the two was taken.
            if (string.IsNullOrEmpty(spectrum.ChartPathInProject))
            {
                PathInProject = spectrum.ImagePathInProject;
                IsChart = false;
            }
            else
            {
                PathInProject = spectrum.ChartPathInProject;
                IsChart = true;
            }
            ShowMagnifiedXpsDataCommand =
            new MapsCommand(o => this.ShowMagnifiedXpsData(), $"{nameof(ShowMagnifiedXpsDataCommand)}", false);

        }

        public string Name { get; }

        public string PathInProject { get; }

        public bool IsChart { get; }

        public ICommand ShowMagnifiedXpsDataCommand { get; }

        public void ShowMagnifiedXpsData()
        {
            // Each call builds a new enlarged view model from the name, path and chart flag.
            var w = new XpsDataMagnifiedViewModel(Name, PathInProject, IsChart);
            dialogService.ShowCustomDialog(w);

        }

    }
}
