/*
 * Presents a line-scan annotation: lists of profiles and spectra, the chart or image for whichever
 * of each is selected, an optional peak table and an optional external file to open. The
 * constructor builds child view models from LineScanParameters, selects the first profile and
 * spectrum, which runs the selection setters and loads their content, reads the peak table once
 * and creates the two commands. Paths from the parameters are combined with
 * projectService.CurrentProject.FileSystemLocation, so a current project must be open whenever
 * they are resolved. OnDispose removes the XpsSettings subscription and disposes thumbnails and
 * child view models.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Input;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.ViewModels;
using MapsPlugin.XPS.Manager;
using Image = System.Drawing.Image;
using Log = MapsPlugin.XPS.Manager.Log;

namespace MapsPlugin.XPS.ViewModels
{
    public class LineScanViewModel : AnnotationViewModel
    {
        private IProjectManagerService projectService = null;
        private IDialogService dialogService = null;
        private XpsSettings xpsSettings;
        /// <summary>
        /// Local copy of XpsSettings.UseOriginalChartColors, so UseOriginalColors can compare
        /// against it and notify only on a real change.
        /// </summary>
        private bool useOriginalColors;

        public IList<ProfileViewModel> Profiles { get; } = new List<ProfileViewModel>();
        public IList<SpectrumViewModel> Spectra { get; } = new List<SpectrumViewModel>();

        public LineScanViewModel(IServiceLocator serviceFactory, IAnnotationLayer annotationLayer, LineScanParameters lineScanParameters, XpsSettings xpsSettings)
            : base(serviceFactory, null)
        {
            CurrentLayer = annotationLayer;
            dialogService = serviceFactory.GetService<IDialogService>();
            projectService = serviceFactory.GetService<IProjectManagerService>();
            this.xpsSettings = xpsSettings;
            xpsSettings.PropertyChanged += XpsSettings_PropertyChanged;
            useOriginalColors = xpsSettings.UseOriginalChartColors;

            Technique = lineScanParameters.Technique;

            foreach (LineScanProfile profile in lineScanParameters.Profiles)
            {
                // A chart path takes precedence over an image path. When it is null, the image
                // path is used with isChart false, even if that path is also null; selecting such
                // an item then hides both views.
                if (profile.ChartPathInProject != null)
                {
                    Profiles.Add(new ProfileViewModel(serviceFactory, profile.Name, profile.ChartPathInProject, true));
                }
                else
                {
                    Profiles.Add(new ProfileViewModel(serviceFactory, profile.Name, profile.ImagePathInProject, false));
                }
            }
            if (Profiles.Count > 0)
            {
                // Assigning through the property rather than the field runs the setter, so the
                // first profile's thumbnail or chart path is resolved during construction.
                SelectedProfile = Profiles[0];
            }

            foreach (XpsSpectrum spectrum in lineScanParameters.Spectra)
            {
                Spectra.Add(new SpectrumViewModel(serviceFactory, spectrum));
            }
            if (Spectra.Count > 0)
            {
                SelectedSpectrum = Spectra[0];
            }

            if (!string.IsNullOrWhiteSpace(lineScanParameters.PeaksPathInProject))
            {
                // Read only here; PeakTable is get-only, so a peaks file that appears later is not
                // picked up and the command stays disabled.
                PeakTable = PeakTableReader.Read(Path.Combine(projectService.CurrentProject.FileSystemLocation, lineScanParameters.PeaksPathInProject));
            }
            // Can-execute follows PeakTable, which is fixed after construction.
            ShowPeakTableCommand = new MapsCommand(param => ShowPeakTable(), param => PeakTable != null, nameof(ShowPeakTableCommand));

            VgpPathInProject = lineScanParameters.VgpPathInProject;
            // Enabled only when a non-blank path was supplied.
            OpenVgpFileCommand = new MapsCommand(_ => OpenVgpFile(), _ => !string.IsNullOrWhiteSpace(VgpPathInProject), nameof(OpenVgpFileCommand));
        }

        protected override void OnDispose(bool disposing)
        {
            if (disposing)
            {
                xpsSettings.PropertyChanged -= XpsSettings_PropertyChanged;
                // Thumbnails are disposed through the fields, so no change notification is raised
                // during teardown.
                if (selectedProfileThumbnail != null)
                {
                    selectedProfileThumbnail.Dispose();
                    selectedProfileThumbnail = null;
                }
                if (selectedSpectrumThumbnail != null)
                {
                    selectedSpectrumThumbnail.Dispose();
                    selectedSpectrumThumbnail = null;
                }
                // Child view models are owned here: each is disposed and then the list is emptied.
                foreach (ProfileViewModel profile in Profiles)
                {
                    profile.Dispose();
                }
                Profiles.Clear();
                foreach (SpectrumViewModel spectrum in Spectra)
                {
                    spectrum.Dispose();
                }
                Spectra.Clear();
            }

            base.OnDispose(disposing);
        }

        private void XpsSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(XpsSettings.UseOriginalChartColors))
            {
                // All other settings properties are ignored.
                UseOriginalColors = (sender as XpsSettings).UseOriginalChartColors;
            }
        }

        public bool UseOriginalColors
        {
            get => useOriginalColors;
            private set
            {
                if (useOriginalColors != value)
                {
                    useOriginalColors = value;
                    OnPropertyChanged(nameof(UseOriginalColors));
                }
            }
        }

        public string Technique { get; }

        /// <summary>
        /// Profiles is never reassigned and is filled only in the constructor, so this value stays
        /// fixed and raises no notification.
        /// </summary>
        public bool ProfilesEnabled => Profiles != null && Profiles.Count > 0;

        private ProfileViewModel selectedProfile = null;
        public ProfileViewModel SelectedProfile
        {
            get => selectedProfile;
            set
            {
                if (selectedProfile != value)
                {
                    selectedProfile = value;
                    OnPropertyChanged(nameof(SelectedProfile));
                    // The previous bitmap is disposed before the new item is resolved, so at most
                    // one profile thumbnail is held at a time.
                    if (SelectedProfileThumbnail != null)
                    {
                        SelectedProfileThumbnail.Dispose();
                        SelectedProfileThumbnail = null;
                    }
                    // A null selection or an empty path hides both the chart and the thumbnail.
                    if (selectedProfile == null || string.IsNullOrEmpty(selectedProfile.PathInProject))
                    {
                        SelectedProfileChartPath = null;
                        SelectedProfileChartVisible = false;
                        SelectedProfileThumbnailVisible = false;
                        return;
                    }

                    if (selectedProfile.IsChart)
                    {
                        // Charts are not loaded here; only the absolute path is exposed for the
                        // view to render.
                        SelectedProfileChartPath = Path.Combine(projectService.CurrentProject.FileSystemLocation, selectedProfile.PathInProject);
                        SelectedProfileChartVisible = true;
                        SelectedProfileThumbnailVisible = false;
                    }
                    else
                    {
                        // The file image is copied into a new Bitmap so the file-backed image can
                        // be disposed at once, since Image.FromFile keeps the file locked while
                        // its image lives. If the file is missing or not an image, FromFile throws
                        // out of the setter after the selection and its notification have already
                        // changed and the old thumbnail is gone.
                        using (Image image = Image.FromFile(Path.Combine(projectService.CurrentProject.FileSystemLocation, selectedProfile.PathInProject)))
                        {
                            SelectedProfileThumbnail = new Bitmap(image);
                        }
                        SelectedProfileThumbnailVisible = true;
                        SelectedProfileChartPath = null;
                        SelectedProfileChartVisible = false;
                    }
                }
            }
        }

        Bitmap selectedProfileThumbnail = null;
        /// <summary>
        /// Owned by this view model: a replaced bitmap is disposed by the selection setter and the
        /// last one by OnDispose.
        /// </summary>
        public Bitmap SelectedProfileThumbnail
        {
            get => selectedProfileThumbnail;
            private set
            {
                if (selectedProfileThumbnail != value)
                {
                    selectedProfileThumbnail = value;
                    OnPropertyChanged(nameof(SelectedProfileThumbnail));
                }
            }
        }

        private bool selectedProfileThumbnailVisible = false;
        /// <summary>
        /// This flag, the chart path and the chart flag are set together, so for a resolved item
        /// exactly one of chart or thumbnail is visible, and for an unresolved one neither is.
        /// </summary>
        public bool SelectedProfileThumbnailVisible
        {
            get => selectedProfileThumbnailVisible;
            private set
            {
                if (selectedProfileThumbnailVisible != value)
                {
                    selectedProfileThumbnailVisible = value;
                    OnPropertyChanged(nameof(SelectedProfileThumbnailVisible));
                }
            }
        }

        private string selectedProfileChartPath = null;
        public string SelectedProfileChartPath
        {
            get => selectedProfileChartPath;
            private set
            {
                if (selectedProfileChartPath != value)
                {
                    selectedProfileChartPath = value;
                    OnPropertyChanged(nameof(SelectedProfileChartPath));
                }
            }
        }

        private bool selectedProfileChartVisible = false;
        public bool SelectedProfileChartVisible
        {
            get => selectedProfileChartVisible;
            private set
            {
                if (selectedProfileChartVisible != value)
                {
                    selectedProfileChartVisible = value;
                    OnPropertyChanged(nameof(SelectedProfileChartVisible));
                }
            }
        }

        public bool SpectraEnabled => Spectra != null && Spectra.Count > 0;

        private SpectrumViewModel selectedSpectrum = null;
        public SpectrumViewModel SelectedSpectrum
        {
            get => selectedSpectrum;
            set
            {
                if (selectedSpectrum != value)
                {
                    selectedSpectrum = value;
                    OnPropertyChanged(nameof(SelectedSpectrum));
                    // Follows the same steps as SelectedProfile: dispose the old thumbnail, then
                    // hide both views for a null or empty-path item, expose an absolute chart
                    // path, or load and copy the image file.
                    if (SelectedSpectrumThumbnail != null)
                    {
                        SelectedSpectrumThumbnail.Dispose();
                        SelectedSpectrumThumbnail = null;
                    }
                    if (selectedSpectrum == null || string.IsNullOrEmpty(selectedSpectrum.PathInProject))
                    {
                        SelectedSpectrumChartPath = null;
                        SelectedSpectrumChartVisible = false;
                        SelectedSpectrumThumbnailVisible = false;
                        return;
                    }

                    if (selectedSpectrum.IsChart)
                    {
                        SelectedSpectrumChartPath = Path.Combine(projectService.CurrentProject.FileSystemLocation, selectedSpectrum.PathInProject);
                        SelectedSpectrumChartVisible = true;
                        SelectedSpectrumThumbnailVisible = false;
                        return;
                    }
                    else
                    {
                        using (Image image = Image.FromFile(Path.Combine(projectService.CurrentProject.FileSystemLocation, selectedSpectrum.PathInProject)))
                        {
                            SelectedSpectrumThumbnail = new Bitmap(image);
                        }
                        SelectedSpectrumThumbnailVisible = true;
                        SelectedSpectrumChartPath = null;
                        SelectedSpectrumChartVisible = false;
                    }
                }
            }
        }

        Bitmap selectedSpectrumThumbnail = null;
        public Bitmap SelectedSpectrumThumbnail
        {
            get => selectedSpectrumThumbnail;
            private set
            {
                if (selectedSpectrumThumbnail != value)
                {
                    selectedSpectrumThumbnail = value;
                    OnPropertyChanged(nameof(SelectedSpectrumThumbnail));
                }
            }
        }

        private bool selectedSpectrumThumbnailVisible = false;
        public bool SelectedSpectrumThumbnailVisible
        {
            get => selectedSpectrumThumbnailVisible;
            private set
            {
                if (selectedSpectrumThumbnailVisible != value)
                {
                    selectedSpectrumThumbnailVisible = value;
                    OnPropertyChanged(nameof(SelectedSpectrumThumbnailVisible));
                }
            }
        }

        private string selectedSpectrumChartPath = null;
        public string SelectedSpectrumChartPath
        {
            get => selectedSpectrumChartPath;
            private set
            {
                if (selectedSpectrumChartPath != value)
                {
                    selectedSpectrumChartPath = value;
                    OnPropertyChanged(nameof(SelectedSpectrumChartPath));
                }
            }
        }

        private bool selectedSpectrumChartVisible = false;
        public bool SelectedSpectrumChartVisible
        {
            get => selectedSpectrumChartVisible;
            private set
            {
                if (selectedSpectrumChartVisible != value)
                {
                    selectedSpectrumChartVisible = value;
                    OnPropertyChanged(nameof(SelectedSpectrumChartVisible));
                }
            }
        }

        /// <summary>
        /// Null means no peaks path was supplied.
        /// </summary>
        private PeakTable PeakTable { get; }
        public ICommand ShowPeakTableCommand { get; }
        private void ShowPeakTable()
        {
            // The window title is the current layer's display name, or null when there is no
            // current layer; a new window view model is built on every call.
            PeakTableWindowViewModel viewModel = new PeakTableWindowViewModel(CurrentLayer?.DisplayName, PeakTable);
            dialogService.ShowCustomDialog(viewModel);
        }

        private string VgpPathInProject { get; }
        public ICommand OpenVgpFileCommand { get; }
        private void OpenVgpFile()
        {
            // The path is resolved at click time against the current project location.
            string filepath = Path.Combine(projectService.CurrentProject.FileSystemLocation, VgpPathInProject);
            try
            {
                Process.Start(filepath);
            }
            catch (System.Exception ex)
            {
                // Any exception is logged with the path and reported in an error dialog; nothing
                // is rethrown.
                Log.Error($"Error trying to open file {filepath}", ex);
                dialogService.ShowMessage("Error", $"Failed to open file\n{filepath}\nPlease check if the file still exists", Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog.ButtonPreset.OK, Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog.DialogIcon.Error);
            }
        }
    }
}
