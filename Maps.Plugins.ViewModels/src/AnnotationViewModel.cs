/*
 * Holds the annotation layer a panel shows and re-raises that layer's property changes as its own,
 * so bindings to the view model follow the layer. Setting CurrentLayer moves the event
 * subscription from the old layer to the new one, and disposal clears the layer so its handler no
 * longer points at this view model.
 */
using System;
using System.ComponentModel;
using Maps.Plugins.Interfaces;

namespace Maps.Plugins.ViewModels
{
    /// <summary>
    /// The view model of an annotation layer's panel; follows the changes of the current layer.
    /// </summary>
    public abstract class AnnotationViewModel : ViewModelBase
    {
        private IAnnotationLayer currentLayer;

        protected AnnotationViewModel(IServiceLocator serviceFactory, IMicroscopeManager microscopeManager)
        {
            ServiceFactory = serviceFactory;
            MicroscopeManager = microscopeManager;
        }

        protected IServiceLocator ServiceFactory { get; }

        protected IMicroscopeManager MicroscopeManager { get; }

        protected IAnnotationLayer CurrentAnnotationLayer => CurrentLayer;

        public IAnnotationLayer CurrentLayer
        {
            get => currentLayer;
            set
            {
                // Equal references return early, so setting the same layer neither subscribes
                // twice nor raises a change.
                if (currentLayer == value)
                {
                    return;
                }
                if (currentLayer != null)
                {
                    currentLayer.PropertyChanged -= currentLayer_PropertyChanged;
                }
                currentLayer = value;
                if (currentLayer != null)
                {
                    currentLayer.PropertyChanged += currentLayer_PropertyChanged;
                }
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// A change of the layer is passed on under the same property name.
        /// </summary>
        protected virtual void currentLayer_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(e.PropertyName);
        }

        protected override void OnDispose(bool disposing)
        {
            // Going through the setter unsubscribes from the layer before the base disposal runs.
            CurrentLayer = null;
            base.OnDispose(disposing);
        }
    }
}
