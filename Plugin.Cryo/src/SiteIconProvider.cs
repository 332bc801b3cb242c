/*
 * Supplies status icons for lamella layers. For each layer it asks the site manager whether the
 * layer belongs here and the cryo layer manager whether its type is Lamella. When both agree, it
 * builds a SiteIconControl bound to a view model over that layer's site parameters; otherwise it
 * returns null.
 */
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Controls;
using Plugin.Cryo.Manager;
using Plugin.Cryo.ViewModels;
using Plugin.Cryo.Views;
using System;
using System.Windows.Controls;

namespace Plugin.Cryo
{
    public class SiteIconProvider : ILayerIconProvider
    {
        private readonly SiteAnnotationManager siteManager;
        private readonly CryoLayerManager cryoLayerManager;

        public SiteIconProvider(SiteAnnotationManager siteManager, CryoLayerManager cryoLayerManager)
        {
            this.cryoLayerManager = cryoLayerManager;
            this.siteManager = siteManager;
        }

        public Control GetIconControl(ILayer layer)
        {
          // No main icon is supplied, for any layer.
          return null;
        }

        public Control GetStatusIconControl(ILayer layer)
        {
            var annotationLayer = layer as IAnnotationLayer;

            // Non-annotation layers fail the cast and fall through to null.
            if (annotationLayer != null)
            {
                if (siteManager.CanServe(annotationLayer) && cryoLayerManager.IsLayerOfType(annotationLayer, LayerType.Lamella))
                {
                    // The parameters are fetched, or created if absent, for this layer. If they
                    // are not SiteParameters, the cast yields null and the view model receives
                    // null.
                    var parameters = cryoLayerManager.GetOrCreateParameters(layer) as SiteParameters;

                    var control = new SiteIconControl();
                    control.DataContext = new SiteIconViewModel(parameters);
                    
                    return control;
                }
            }


            return null;
        }

        public event EventHandler<LayerEventArgs> StatusIconChanged;
    }
}
