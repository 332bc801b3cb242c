/*
 * Presents the XPS data attached to an annotation layer: its spectra, a preview of the selected
 * spectrum, an optional peak table and a VGP file. The constructor builds one SpectrumViewModel
 * per spectrum and selects the first. That selection runs the SelectedSpectrum setter, which
 * either picks a chart path or loads a thumbnail. The setter, the peak table read and the VGP
 * command all join relative paths to the current project's folder. The chart colour flag follows
 * the shared XpsSettings through its PropertyChanged event until dispose unsubscribes, and dispose
 * also releases the thumbnail and every spectrum view model.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Input;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs;
using Maps.Plugins.ViewModels;
using MapsPlugin.XPS.Manager;

using MessageDialog = Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;
namespace MapsPlugin.XPS.ViewModels
{

    public class XpsDataViewModel : AnnotationViewModel
    {
        private readonly Maps.Plugins.Interfaces.Services.IProjectManagerService projectService;
        private readonly IDialogService dialogService;
        private readonly XpsSettings xpsSettings;
        private bool useOriginalColors;

        public IList<SpectrumViewModel> Spectra { get; } = new List<SpectrumViewModel>();

        public XpsDataViewModel(IServiceLocator serviceFactory, IAnnotationLayer annotationLayer, XpsDataParameters xpsDataParameters, XpsSettings xpsSettings)
            : base(serviceFactory, null)
        {
            this.CurrentLayer = annotationLayer;

            dialogService = serviceFactory.GetService<IDialogService>();
            // projectService must be set before SelectedSpectrum is assigned below, because that
            // setter combines paths with the current project's location.
            projectService = serviceFactory.GetService<Maps.Plugins.Interfaces.Services.IProjectManagerService>();

            this.xpsSettings = xpsSettings;
            this.xpsSettings.PropertyChanged += XpsSettings_PropertyChanged;
            // The flag is copied from the settings here; the subscription above keeps it in step
            // from then on.
            this.useOriginalColors = xpsSettings.UseOriginalChartColors;

            Technique = xpsDataParameters.Technique;

            foreach (var spectrum in xpsDataParameters.Spectra)
            {
                Spectra.Add(new SpectrumViewModel(serviceFactory, spectrum));
            }
            // With no spectra, nothing is selected, so both preview flags keep their default false
            // and the chart path stays null.
            if (Spectra.Count > 0)
            {
                SelectedSpectrum = Spectra[0];
            }

            if (!string.IsNullOrWhiteSpace(xpsDataParameters.PeaksPathInProject))
            {
                // The peak table is read only once, here. With a blank path, PeakTable stays null
                // and the show command below stays disabled.
                PeakTable = PeakTableReader.Read(Path.Combine(projectService.CurrentProject.FileSystemLocation, xpsDataParameters.PeaksPathInProject));
            }

            ShowPeakTableCommand = new MapsCommand(
                _ => ShowPeakTable(),
                _ => this.PeakTable != null,
                $"{nameof(ShowPeakTableCommand)}",
                false);

            VgpPathInProject = xpsDataParameters.VgpPathInProject;

            OpenVgpFileCommand = new MapsCommand(
                o => OpenVgpFile(),
                _ => !string.IsNullOrWhiteSpace(VgpPathInProject),
                $"{nameof(OpenVgpFileCommand)}",
                false);
        }

        protected override void OnDispose(bool disposing)
        {
            if (disposing)
            {
                this.xpsSettings.PropertyChanged -= XpsSettings_PropertyChanged;
                // Uses the field directly, so no change notification is raised while disposing.
                if (selectedSpectrumThumbnail != null)
                {
                    selectedSpectrumThumbnail.Dispose();
                    selectedSpectrumThumbnail = null;
                }

                // Each spectrum view model is disposed before the list is cleared, since this
                // object created them.
                foreach (var spectrum in this.Spectra)
                {
                    spectrum.Dispose();
                }

                this.Spectra.Clear();
            }

            base.OnDispose(disposing);
        }

        private void XpsSettings_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName ==  nameof(XpsSettings.UseOriginalChartColors))
            {
                // The new value is read from the sender, not from the stored xpsSettings
                // reference; the setter raises a change only if the value actually differs.
                UseOriginalColors = (sender as XpsSettings).UseOriginalChartColors;
            }
        }

        public bool UseOriginalColors
        {
            get { return this.useOriginalColors; }
            private set
            {
                if(this.useOriginalColors != value)
                {
                    this.useOriginalColors = value;
                    this.OnPropertyChanged(nameof(UseOriginalColors));
                }
            }
        }

        public string Technique
        {
            get;
        }

        private SpectrumViewModel selectedSpectrum;
        public SpectrumViewModel SelectedSpectrum
        {
            get
            {
                return this.selectedSpectrum;
            }
            set
            {
                // Selecting the current spectrum again does nothing, so a thumbnail that is
                // already loaded is neither reloaded nor disposed.
                if(this.selectedSpectrum != value)
                {
                    this.selectedSpectrum = value;
                    this.OnPropertyChanged(nameof(SelectedSpectrum));
                    // The previous thumbnail is disposed before any new one is made, so at most
                    // one bitmap is held at a time. Clearing it through the property lets bindings
                    // see null.
                    if (SelectedSpectrumThumbnail != null)
                    {
                        SelectedSpectrumThumbnail.Dispose();
                        SelectedSpectrumThumbnail = null;
                    }
                    // There are three outcomes. No selection or no path hides both previews; a
                    // chart shows its full path; anything else is loaded as the thumbnail. For
                    // example, a chart spectrum with path "spectra\c1.xml" in a project at
                    // "D:\proj" gives the chart path "D:\proj\spectra\c1.xml", and only the chart
                    // is visible.
                    if (selectedSpectrum == null || string.IsNullOrEmpty(selectedSpectrum.PathInProject))
                    {
                        SelectedSpectrumChartPath = null;
                        SelectedSpectrumChartVisible = false;
                        SelectedSpectrumThumbnailVisible = false;
                    }
                    else if (selectedSpectrum.IsChart)
                    {
                        SelectedSpectrumChartPath =
                            Path.Combine(projectService.CurrentProject.FileSystemLocation, selectedSpectrum.PathInProject);
                        SelectedSpectrumChartVisible = true;
                        SelectedSpectrumThumbnailVisible = false;
                    }
                    else
                    {
                        // The loaded image is copied into a Bitmap, which is kept in
                        // selectedSpectrumThumbnail until the next selection change or dispose.
                        SelectedSpectrumThumbnail =
                            new System.Drawing.Bitmap(System.Drawing.Image.FromFile(Path.Combine(projectService.CurrentProject.FileSystemLocation, selectedSpectrum.PathInProject)));
                        SelectedSpectrumThumbnailVisible = true;
                        SelectedSpectrumChartPath = null;
                        SelectedSpectrumChartVisible = false;
                    }
                }
            }
        }

        private System.Drawing.Bitmap selectedSpectrumThumbnail;
        public System.Drawing.Bitmap SelectedSpectrumThumbnail
        {
            get
            {
                return this.selectedSpectrumThumbnail;
            }
            private set
            {
                if(this.selectedSpectrumThumbnail != value)
                {
                    this.selectedSpectrumThumbnail = value;
                    this.OnPropertyChanged(nameof(SelectedSpectrumThumbnail));
                }
            }
        }

        private bool selectedSpectrumThumbnailVisible;
        public bool SelectedSpectrumThumbnailVisible
        {
            get
            {
                return this.selectedSpectrumThumbnailVisible;
            }
            private set
            {
                if (this.selectedSpectrumThumbnailVisible != value)
                {
                    this.selectedSpectrumThumbnailVisible = value;
                    this.OnPropertyChanged(nameof(SelectedSpectrumThumbnailVisible));
                }
            }
        }

        private string selectedSpectrumChartPath;
        public string SelectedSpectrumChartPath

        {
            get
            {
                return this.selectedSpectrumChartPath;
            }
            private set
            {
                if (this.selectedSpectrumChartPath != value)
                {
                    this.selectedSpectrumChartPath = value;
                    this.OnPropertyChanged(nameof(SelectedSpectrumChartPath));
                }
            }
        }

        private bool selectedSpectrumChartVisible;
        public bool SelectedSpectrumChartVisible
        {
            get
            {
                return this.selectedSpectrumChartVisible;
            }
            private set
            {
                if (this.selectedSpectrumChartVisible != value)
                {
                    this.selectedSpectrumChartVisible = value;
                    this.OnPropertyChanged(nameof(SelectedSpectrumChartVisible));
                }
            }
        }

        /// <summary>
        /// Set only in the constructor, so whether ShowPeakTableCommand can execute does not change
        /// over the life of this object.
        /// </summary>
        private PeakTable PeakTable
        {
            get;
        }

        public ICommand ShowPeakTableCommand
        {
            get;
        }

        private void ShowPeakTable()
        {
            // The window title is the layer's display name, or null when there is no current
            // layer.
            var w = new PeakTableWindowViewModel(this.CurrentLayer?.DisplayName, PeakTable);
            dialogService.ShowCustomDialog(w);
        }

        private string VgpPathInProject
        {
            get;
        }

        public ICommand OpenVgpFileCommand
        {
            get;
        }

        private void OpenVgpFile()
        {
            // The path is combined only when the command runs. A failure from Process.Start is
            // logged and shown in an error dialog instead of propagating.
            var fullPath = Path.Combine(projectService.CurrentProject.FileSystemLocation, VgpPathInProject);
            try
            {
                Process.Start(fullPath);
            }
			catch(Exception e)
            {
                Log.Error($"Error trying to open file {fullPath}", e);
                dialogService.ShowMessage("Error", "Failed to open file\n" + fullPath + "\nPlease check if the file still exists",
                   MessageDialog.ButtonPreset.OK, MessageDialog.DialogIcon.Error);
            }
        }
    }
}
