/*
 * Keeps CurrentLayer in step with the selection service's current layer for menu view models, and
 * shares the service locator, dialog service and selection service with subclasses through
 * protected fields. The subscription is made in the constructor and removed in OnDispose.
 */
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.ViewModels;

namespace MapsPlugin.XPS.ViewModels
{
    public class MenuViewModel : ViewModelBase
    {
        protected readonly IServiceLocator serviceFactory;
        protected readonly IDialogService dialogService;
        protected readonly ISelectionService selectionService;

        public MenuViewModel(IServiceLocator serviceFactory)
        {
            this.serviceFactory = serviceFactory;
            dialogService = this.serviceFactory.GetService<IDialogService>();
            this.selectionService = this.serviceFactory.GetService<ISelectionService>();
            this.selectionService.CurrentLayerChanged += selectionService_CurrentLayerChanged;
            // Seeded after subscribing, so later changes arrive through the handler.
            CurrentLayer = this.selectionService.CurrentLayer;
        }

        protected override void OnDispose(bool disposing)
        {
            if (disposing)
            {
                this.selectionService.CurrentLayerChanged -= selectionService_CurrentLayerChanged;
            }

            base.OnDispose(disposing);
        }

        private void selectionService_CurrentLayerChanged(object sender, System.EventArgs e)
        {
            CurrentLayer = this.selectionService.CurrentLayer;
        }

        private ILayer currentLayer;
        public ILayer CurrentLayer
        {
            get => currentLayer;
            private set
            {
                // ILayer is an interface type, so this is a reference comparison; notification is
                // raised only when a different instance is assigned.
                if (currentLayer != value)
                {
                    currentLayer = value;
                    OnPropertyChanged(nameof(CurrentLayer));
                }
            }
        }
    }

    /// <summary>
    /// Adds nothing to MenuViewModel.
    /// </summary>
    public class PluginMainMenuViewModel : MenuViewModel
    {
        public PluginMainMenuViewModel(IServiceLocator serviceFactory)
            : base(serviceFactory)
        {
        }
    }
}
