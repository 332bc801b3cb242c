/*
 * Holds one profile's name, project-relative path and chart flag, and opens a magnified view of it
 * on command.
 */
using System.Windows.Input;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.ViewModels;
using Maps.Plugins.Views.Services.DialogFactoryService.Dialogs;

namespace MapsPlugin.XPS.ViewModels
{
    public class ProfileViewModel : ViewModelBase
    {
        private readonly IDialogService dialogService = null;

        public ProfileViewModel(IServiceLocator serviceFactory, string name, string pathInProject, bool isChart)
        {
            Name = name;
            PathInProject = pathInProject;
            IsChart = isChart;
            dialogService = serviceFactory.GetService<IDialogService>();
            // Built without a can-execute delegate, unlike the commands in LineScanViewModel.
            ShowMagnifiedCommand = new MapsCommand(_ => ShowMagnified(), nameof(ShowMagnifiedCommand));
        }

        public string Name { get; }
        public string PathInProject { get; }
        public bool IsChart { get; }
        public ICommand ShowMagnifiedCommand { get; }
        public void ShowMagnified()
        {
            // A new magnified view model is built from the same three values on every call and
            // shown through the dialog service.
            XpsDataMagnifiedViewModel viewModel = new XpsDataMagnifiedViewModel(Name, PathInProject, IsChart);
            dialogService.ShowCustomDialog(viewModel);
        }
    }
}
