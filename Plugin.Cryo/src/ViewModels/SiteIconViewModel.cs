/*
 * Chooses the name of the stage icon template shown for a site and keeps it current as the site's
 * parameters change. The constructor subscribes to the parameters' change notifications and
 * computes the icon once. Later changes to any of the four properties the icon depends on
 * recompute it, and the setter raises a change only when the name actually differs. Disposing
 * removes the subscription again.
 */
using Plugin.Cryo.AutoTemBridge.Interfaces;
using Plugin.Cryo.Manager;
using Maps.Plugins.ViewModels;
using System.ComponentModel;

namespace Plugin.Cryo.ViewModels
{
    public class SiteIconViewModel : ViewModelBase
    {
        private readonly SiteParameters cryoParameters;
        private string iconTemplate;

        public SiteIconViewModel(SiteParameters cryoParameters)
        {
            this.cryoParameters = cryoParameters;
            // Until OnDispose removes this handler, the parameters object holds a reference to
            // this view model through its event.
            this.cryoParameters.PropertyChanged += this.CryoParameters_PropertyChanged;

            this.SetIcon();
        }

        protected override void OnDispose(bool disposing)
        {
            if(disposing)
            {
                this.cryoParameters.PropertyChanged -= this.CryoParameters_PropertyChanged;
            }

            base.OnDispose(disposing);
        }

        public string IconTemplate
        {
            get { return this.iconTemplate; }
            set
            {
                if(this.iconTemplate != value)
                {
                    this.iconTemplate = value;
                    this.OnPropertyChanged(nameof(this.IconTemplate));
                }
            }
        }

        private void CryoParameters_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // These are exactly the four properties SetIcon reads; a change to any other property
            // leaves the icon as it is.
            if(e.PropertyName == nameof(SiteParameters.EucentricPosition)
                || e.PropertyName == nameof(SiteParameters.LamellaPosition)
                || e.PropertyName == nameof(SiteParameters.MillingAngle)
                || e.PropertyName == nameof(SiteParameters.LamellaStatus))
            {
                this.SetIcon();
            }
        }

        private void SetIcon()
        {
            // Once a lamella status beyond the setup states is set, the status alone decides the
            // colour and the positions and milling angle are ignored; for example Near_target
            // gives orange even when a lamella position is set.
            switch(this.cryoParameters.LamellaStatus)
            {
                // With no progress status yet (New, or NotInProgress for a stored site without
                // one), the icon reflects setup progress: a lamella position or milling angle
                // gives green, only a eucentric position gives orange, nothing set gives gray.
                case ELamellaStatus.New:
                case ELamellaStatus.NotInProgress:
                    if(!this.cryoParameters.LamellaPosition.IsEmpty || this.cryoParameters.MillingAngle.HasValue)
                    {
                        this.IconTemplate = "stage_green";
                    }
                    else if (!this.cryoParameters.EucentricPosition.IsEmpty)
                    {
                        this.IconTemplate = "stage_orange";
                    }
                    else
                    {
                        this.IconTemplate = "stage_gray";
                    }
                    break;

                case ELamellaStatus.Far_from_target:
                case ELamellaStatus.Near_target:
                    this.IconTemplate = "stage_orange";
                    break;

                case ELamellaStatus.In_target:
                    this.IconTemplate = "stage_green";
                    break;

                case ELamellaStatus.Out_of_target:
                    this.IconTemplate = "stage_red";
                    break;

                // A target that may have changed is shown gray, the same as a site with nothing
                // set or an unlisted status value.
                case ELamellaStatus.Target_may_have_changed:
                    this.IconTemplate = "stage_gray";
                    break;

                default:
                    this.IconTemplate = "stage_gray";
                    break;
            }
        }
    }
}
