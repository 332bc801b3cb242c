/*
 * Wraps one image layer of a snap map so it can be listed by its display name and switched on or
 * off. The layer is hidden as soon as this wrapper is built and becomes visible only through
 * Activate.
 */
using Maps.Plugins.Interfaces;
using Maps.Plugins.ViewModels;

namespace MapsPlugin.XPS.ViewModels
{
    public class SnapMapImageViewModel : ViewModelBase
    {
        private readonly SnapMapViewModel parentViewModel;
        private readonly IImageLayer imageLayer;

        public SnapMapImageViewModel(SnapMapViewModel parentViewModel, IImageLayer imageLayer)
        {
            this.parentViewModel = parentViewModel;
            this.imageLayer = imageLayer;
            imageLayer.Visible = false;
        }

        public string Name
        {
            get { return imageLayer.DisplayName; }
        }

        public void Activate()
        {
            imageLayer.Visible = true;
        }

        public void Deactivate()
        {
            imageLayer.Visible = false;
        }
    }
}
