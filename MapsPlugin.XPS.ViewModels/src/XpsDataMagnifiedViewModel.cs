/*
 * Backs a window that shows one spectrum enlarged, either as a chart file path or as an image
 * loaded into memory. The constructor resolves the path against the current project folder. It
 * reads the chart colour setting only once, so later changes to that setting do not reach a window
 * that is already open. The loaded bitmap is released either when the window closes or on dispose,
 * whichever comes first.
 */
using System;
using System.Drawing;
using System.IO;
using Maps.Common.Services;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Views.Services.DialogFactoryService.Dialogs;
using MapsPlugin.XPS.Manager;

namespace MapsPlugin.XPS.ViewModels
{
    public class XpsDataMagnifiedViewModel : WindowViewModelBase
    {
        private bool isActivated;

        private IProjectManagerService projectService
        {
            get { return MapsServices.GetService<IProjectManagerService>(); }
        }
        private IConfigurationProvider configurationProvider => MapsServices.GetService<IConfigurationProvider>();

        public XpsDataMagnifiedViewModel(string title, string pathInProject, bool isChart)
        {
            Title = title;

            // A chart keeps only its full path. For a non-chart with a blank path, neither
            // SpectrumImage nor SpectrumChartPath is set, and both stay null.
            if (isChart)
            {
                SpectrumChartPath = Path.Combine(projectService.CurrentProject.FileSystemLocation, pathInProject);
            }
            else if (!string.IsNullOrWhiteSpace(pathInProject))
            {
                // The image read from disk is copied into a new Bitmap, which this object disposes
                // on close or dispose.
                SpectrumImage = new Bitmap(Image.FromFile(Path.Combine(projectService.CurrentProject.FileSystemLocation, pathInProject)));
            }

            var xpsSettings = configurationProvider.GetSettings<XpsSettings>(PluginGuidHolder.Guid);
            this.UseOriginalColors = xpsSettings.UseOriginalChartColors;
            Closing += XpsDataMagnifiedViewModel_Closing;
        }

        protected override void OnDispose(bool disposing)
        {
            if(disposing)
            {
                this.Closing -= XpsDataMagnifiedViewModel_Closing;
                if(this.SpectrumImage != null)
                {
                    this.SpectrumImage.Dispose();
                    this.SpectrumImage = null;
                }
            }
            base.OnDispose(disposing);
        }

        private void XpsDataMagnifiedViewModel_Closing(object sender, EventArgs e)
        {
            if (this.SpectrumImage != null)
            {
                this.SpectrumImage.Dispose();
                // Setting the field to null after disposing lets OnDispose skip a bitmap that was
                // already released.
                this.SpectrumImage = null;
            }
        }

        public Bitmap SpectrumImage
        {
            get;
            private set;
        }

        public string SpectrumChartPath
        {
            get;
            private set;
        }

        public bool UseOriginalColors
        {
            get;
            private set;
        }

        public override bool IsModal
        {
            get;
            set;
        }

        public bool IsActivated
        {
            get { return isActivated; }
            set
            {
                if (isActivated != value)
                {
                    isActivated = value;
                    OnPropertyChanged(nameof(IsActivated));
                }
            }
        }
    }
}
