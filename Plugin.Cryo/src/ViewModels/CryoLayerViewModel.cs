/*
 * Shows an annotation layer's stage position and its plane data in the views. It forwards change
 * notifications from two sources: layer changes arrive through the base class's handler, and
 * site-parameter changes through its own subscription. That subscription is made in the
 * constructor and removed in OnDispose, so the view model must be disposed to detach from the
 * parameters.
 */
using System.ComponentModel;
using Rendario.Applications.Perseus.Base.Types;
using Maps.Plugins.Interfaces;
using Maps.Plugins.ViewModels;
using Plugin.Cryo.Manager;

namespace Plugin.Cryo.ViewModels
{
    public class CryoLayerViewModel : AnnotationViewModel
    {
        private readonly IAnnotationLayer currentAnnotation;
        private readonly ILayerPlaneInfo currentSiteParameters;

        public CryoLayerViewModel(IAnnotationLayer currentAnnotation, ILayerPlaneInfo currentSiteParameters, IServiceLocator serviceFactory, IMicroscopeManager microscopeManager) : base(serviceFactory, microscopeManager)
        {
            this.currentAnnotation = currentAnnotation;
            this.currentSiteParameters = currentSiteParameters;
            CurrentLayer = currentAnnotation;

            // Parameters that do not implement INotifyPropertyChanged are still read, but the
            // derived properties will not refresh when they change.
            if (currentSiteParameters != null)
            {
                var pp = currentSiteParameters as INotifyPropertyChanged;
                if (pp != null)
                    pp.PropertyChanged += currentSiteParameters_PropertyChanged;
            }
        }


        /// <summary>
        /// Raises all four plane-derived properties on any parameter change, whichever property
        /// actually changed, because each of them reads the parameters.
        /// </summary>
        void currentSiteParameters_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged("PlaneNumber");
            OnPropertyChanged("Depth");
            OnPropertyChanged("PlaneDistance");
            OnPropertyChanged("ImageLayerName");
        }

        protected override void currentLayer_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.currentLayer_PropertyChanged(sender, e);
            // Only a StagePosition change refreshes the X and Y coordinates; other layer changes
            // are left to the base handler.
            if (e.PropertyName == "StagePosition")
            {
                OnPropertyChanged("PositionX");
                OnPropertyChanged("PositionY");
            }
        }

        public Length? PositionX
        {
            // Each read rebuilds the coordinate in metres from the layer's current stage position,
            // so it follows later moves without caching.
            get { return new Length( currentAnnotation.StagePosition.X.Value.Meters , Length.LengthUnit.m); }
        }
        public Length? PositionY
        {
            get { return new Length(currentAnnotation.StagePosition.Y.Value.Meters, Length.LengthUnit.m); }
        }

        public int PlaneNumber
        {
            // Shown one-based: a PlaneIndex of 0 displays as plane 1.
            get { return currentSiteParameters.PlaneIndex + 1; }
        }

        public Length Depth
        {
            // Depth is the spacing times the zero-based index. With a spacing of 2 µm and index 3,
            // the depth is 6 µm; the first plane is at depth 0.
            get { return new Length(currentSiteParameters.PlaneSpacing.Meters * currentSiteParameters.PlaneIndex, Length.LengthUnit.m); }
        }

        public Length PlaneDistance
        {
            get { return currentSiteParameters.PlaneSpacing; }
        }

        public string ImageLayerName
        {
            get
            {
                return currentSiteParameters.ImageLayerName;
            }
        }

        protected override void OnDispose(bool disposing)
        {
            // Unsubscribing here stops the parameters object from holding a reference to this view
            // model after disposal.
            if (disposing && currentSiteParameters != null)
            {
                var pp = currentSiteParameters as INotifyPropertyChanged;
                if (pp != null)
                    pp.PropertyChanged -= currentSiteParameters_PropertyChanged;
            }
            base.OnDispose(disposing);
        }
    }
}
