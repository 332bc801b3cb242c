/*
 * Backs an editor for one tile-set template's plugin analysis settings, reading and writing them
 * through an IEdsParameters object kept in the template under PluginGuidsHolder.Guid. The
 * constructor stores its services and then runs Initialize: it fetches acquisition parameters from
 * SemApi for the template, resolves EdsParameters (stored value, or for a new non-factory template
 * a copy of the current layer's settings), and then builds the child view models from them. Most
 * public properties read and write through EdsParameters and raise PropertyChanged. Whether the
 * tab is enabled depends on the factory flag and the scan resolution, and it is re-announced when
 * the resolution changes. Dispose releases the acquisition parameters and the child view models.
 */
using ChemiSemSal.Utilities;
using Rendario.Applications.Perseus.Base.Types;
using Maps.Common.PerseusBase;
using Maps.LoggingService;
using Maps.Plugin.ChemiSem.Manager;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugin.SEM.API;
using Maps.Plugin.SEM.API.DataServices;
using Maps.Plugin.SEM.API.Services.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Eds;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogFactoryService;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.ViewModels;
using Maps.Plugins.ViewModels.EdsAcquisitionsParameters;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using CHEMISEM = ChemiSemSal.EdsAnalysis.Interface;

namespace Maps.Plugin.ChemiSem.ViewModels.Tileset_and_templates
{
    public class TileSetTemplateEditChemiSemViewModel : System.ComponentModel.INotifyPropertyChanged, IDisposable
    {
        readonly IProcessingJobDirector processingJobDirector;
        private readonly IDialogService dialogService;
        private readonly IDialogFactoryService dialogFactoryService;
        private readonly IDispatcherService dispatcherService;
        private readonly IMixedLoggingService loggingService;
        private readonly IEdsParametersProvider edsParametersProvider;
        private readonly ISelectionService selectionService;
        private readonly ITileSetTemplatesService tileSetTemplatesService;
        private EdsTargetElementsViewModel elementSettingsParameterViewModel;

        /// <summary>
        /// Lookup of display names for each quant map type; SetOtherParameters uses First on this
        /// list, so a stored value missing from it makes First throw InvalidOperationException.
        /// </summary>
        public ObservableCollection<Parameter<QuantMapsType>> QuantMapsTypes { get; } = new ObservableCollection<Parameter<QuantMapsType>>
        {
            new Parameter<QuantMapsType>(Maps.Plugin.ChemiSem.Manager.Interfaces.QuantMapsType.AtomicPercentage, "Atomic Percentage"),
            new Parameter<QuantMapsType>(Maps.Plugin.ChemiSem.Manager.Interfaces.QuantMapsType.WeightPercentage, "Weight Percentage"),
        };

        /// <summary>
        /// Lookup of display names for each segmentation type, used the same way by
        /// SetOtherParameters.
        /// </summary>
        public ObservableCollection<Parameter<SegmentationType>> SegmentationTypes { get; } = new ObservableCollection<Parameter<SegmentationType>>
        {
            new Parameter<SegmentationType>(Maps.Plugin.ChemiSem.Manager.Interfaces.SegmentationType.ObjectBased, "Object-based"),
            new Parameter<SegmentationType>(Maps.Plugin.ChemiSem.Manager.Interfaces.SegmentationType.Regular, "Regular"),
        };

        public TileSetTemplateEditChemiSemViewModel(ITileSetTemplate semTemplateData,
            IProcessingJobDirector processingJobDirector,
            IDialogService dialogService,
            IDialogFactoryService dialogFactoryService,
            IEdsParametersProvider edsParametersProvider,
            IMixedLoggingService loggingService,
            IDispatcherService dispatcherService,
            ISelectionService selectionService,
            bool TemplateIsNew)
        {
            this.selectionService = selectionService;
            this.dispatcherService = dispatcherService;
            this.loggingService = loggingService;
            this.edsParametersProvider = edsParametersProvider;
            this.dialogFactoryService = dialogFactoryService;
            this.dialogService = dialogService;
            this.processingJobDirector = processingJobDirector;
            // Every field and TemplateIsNew must be assigned before Initialize, because
            // SetupEdsData reads selectionService, edsParametersProvider and TemplateIsNew.
            this.TemplateIsNew = TemplateIsNew;
            Initialize(semTemplateData);
        }

        /// <summary>
        /// Template is set first because the SemApi lookup takes it. SetupEdsData must run before
        /// SetupViewModels, since both child view models are built from EdsParameters.
        /// </summary>
        private void Initialize(ITileSetTemplate SemTemplateData)
        {
            Template = SemTemplateData;
            SemApiAcquisitionParameters = SemApi.Current.SemTileSetInfo.GetTemplateAcquisitionParameters(Template);

            SetupEdsData();
            SetupViewModels();
        }

        private void SemApiAcquisitionParameters_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only ScanResolution feeds IsEdsTabEnabled through the width/height check, so other
            // property changes are ignored.
            if (e.PropertyName == nameof(ISemApiAcquisitionParameters.ScanResolution))
            {
                OnPropertyChanged(nameof(IsEdsTabEnabled));
            }
        }

        private void SetupViewModels()
        {
            ElementSettingsParameterViewModel = new EdsTargetElementsViewModel(new EdsElements(EdsParameters),
                dialogFactoryService,
                true,
                ChemiSemSal.Utilities.SolidColorPalette.Colors.Select(c => System.Windows.Media.Color.FromRgb(c.R, c.G, c.B)).ToList(),
                string.Empty
            );

            SetEdsParametersViewModel();
        }

        private void SetupEdsData()
        {
            EdsParameters = null;
            object parameters = null;
            // The cast throws InvalidCastException if the stored object is not an EdsParameters.
            if (Template.ExternalPluginParameters.TryGetValue(PluginGuidsHolder.Guid, out parameters))
            {
                EdsParameters = (EdsParameters)parameters;
            }

            // Copy template settings from acquisition settings
            if (TemplateIsNew && !Template.IsFactory)
            {
                IEdsParameters edsParameteres = edsParametersProvider.GetEdsParameters(selectionService.CurrentLayer as ITileLayer);
                if (edsParameteres is not null)
                {
                    EdsParameters edsParameters = new();
                    edsParameters.CopyFrom(edsParameteres);

                    EdsParameters = edsParameters;
                    Template.AddOrUpdateExternallParameters(PluginGuidsHolder.Guid, EdsParameters);
                }
                else
                {
                    EdsParameters = new EdsParameters();
                }
            }
            SetOtherParameters();
        }

        /// <summary>
        /// The assignments go through the public setters, so their side effects run in order. For
        /// example, with both maps stored false, StoreEdsData false and NormalizeMaps true, the
        /// ProcessCountMap setter forces StoreEdsData to true and NormalizeMaps to false. The next
        /// line then reads that updated true back.
        /// </summary>
        private void SetOtherParameters()
        {
            if (EdsParameters is null) { return; }
            ProcessCountMap = EdsParameters.EdsAnalysisParameters.ProcessCountMap;
            ProcessQuantMap = EdsParameters.EdsAnalysisParameters.ProcessQuantMap;
            StoreEdsData = EdsParameters.EdsAnalysisParameters.StoreEdsData;
            PerformEdsAcquisition = EdsParameters.PerformEdsAcquisition;
            QuantMapsType = new(
                EdsParameters.EdsAnalysisParameters.QuantMapsType,
                QuantMapsTypes.First(qmt => qmt.Value == EdsParameters.EdsAnalysisParameters.QuantMapsType).Name
            );
            SegmentationType = new(
                EdsParameters.EdsAnalysisParameters.SegmentationType,
                SegmentationTypes.First(smt => smt.Value == EdsParameters.EdsAnalysisParameters.SegmentationType).Name
            );
        }

        private void SetEdsParametersViewModel()
        {
            if (EdsParameters is not null)
            {
                EdsParametersViewModel = new EdsParametersTemplateEditViewModel(TemplateTileLayer,
                    EdsParameters,
                    Template,
                    edsParametersProvider,
                    processingJobDirector,
                    loggingService,
                    dialogService,
                    dialogFactoryService,
                    dispatcherService);
                // Announced after creation so bindings re-evaluate the tab state once parameters
                // exist.
                OnPropertyChanged(nameof(IsEdsTabEnabled));
            }
            else
            {
                // The setter ignores null, so this leaves the current value unchanged.
                EdsParametersViewModel = null;
            }
        }

        private void SyncParameters(bool combineWithBse)
        {
            // Dwell time and frame count are copied from the acquisition parameters only when
            // combining is switched on; switching it off leaves the current values.
            if (SemApiAcquisitionParameters is not null && combineWithBse)
            {
                EdsParameters.DwellTimeInSeconds = SemApiAcquisitionParameters.DwellTimeInSeconds;
                EdsParameters.NumberOfFrames = SemApiAcquisitionParameters.NumberOfFrames;
            }
        }

        /// <summary>
        /// Returns false for a square resolution and, as a side effect, also clears
        /// PerformEdsAcquisition. For example, 1024×1024 gives false and clears the flag, while
        /// 2048×1024 gives true.
        /// </summary>
        private bool ValidatetForBigSnapshot()
        {
            ScanResolution scanResolution = SemApiAcquisitionParameters.ScanResolution;
            if (scanResolution.Width == scanResolution.Height)
            {
                PerformEdsAcquisition = false;
                return false;
            }
            return true;
        }

        private bool ValidateForFactoryTemplate()
        {
            if (Template.IsFactory) { return false; }
            return true;
        }

        /// <summary>
        /// The setter ignores null, so once SetupViewModels has run this stays non-null, which
        /// Dispose relies on.
        /// </summary>
        public EdsTargetElementsViewModel ElementSettingsParameterViewModel
        {
            get => elementSettingsParameterViewModel;
            set
            {
                if (value is not null)
                {
                    elementSettingsParameterViewModel = value;
                }
            }
        }

        private EdsParametersTemplateEditViewModel edsParametersViewModel;
        public EdsParametersTemplateEditViewModel EdsParametersViewModel
        {
            get => edsParametersViewModel;
            set
            {
                if (value is not null)
                {
                    edsParametersViewModel = value;
                }
            }
        }

        ITileSetTemplate Template { get; set; }

        /// <summary>
        /// Falls back to the currently selected layer when the template has no entry under the
        /// plugin GUID.
        /// </summary>
        ITileLayer TemplateTileLayer
        {
            get
            {
                if (!Template.ExternalPluginParameters.ContainsKey(PluginGuidsHolder.Guid))
                {
                    return selectionService.CurrentLayer as ITileLayer;
                }
                return Template.TileLayer;
            }
        }

        public bool IsEdsTabEnabled
        {
            // Because && short-circuits, factory templates return false without reaching the
            // resolution check, so their PerformEdsAcquisition is never cleared here. Reading this
            // property on a non-factory template with a square resolution changes the stored
            // setting.
            get => ValidateForFactoryTemplate() && ValidatetForBigSnapshot();
        }

        bool TemplateIsNew
        {
            get;
            set;
        }

        ISemApiAcquisitionParameters semApiAcquisitionParameters;
        public ISemApiAcquisitionParameters SemApiAcquisitionParameters
        {
            get => semApiAcquisitionParameters;
            // Swapping detaches the handler from the old object and disposes it, so this view
            // model owns whatever object is assigned. Assigning null releases the current one.
            set
            {
                if (!ReferenceEquals(semApiAcquisitionParameters, value))
                {
                    if (semApiAcquisitionParameters is not null)
                    {
                        semApiAcquisitionParameters.PropertyChanged -= SemApiAcquisitionParameters_PropertyChanged;
                        semApiAcquisitionParameters.Dispose();
                    }
                    semApiAcquisitionParameters = value;
                    if (semApiAcquisitionParameters is not null)
                    {
                        semApiAcquisitionParameters.PropertyChanged += SemApiAcquisitionParameters_PropertyChanged;
                    }
                }
            }
        }

        public bool PerformEdsAcquisition
        {
            // Reads false while no parameters exist. The setter still raises the change
            // notification in that case.
            get => EdsParameters is not null && EdsParameters.PerformEdsAcquisition;
            set
            {
                if (EdsParameters is not null)
                {
                    EdsParameters.PerformEdsAcquisition = value;
                }
                OnPropertyChanged(nameof(PerformEdsAcquisition));
            }
        }

        public bool CombineWithBseAcquisition
        {
            // Reads true while no parameters exist. The setter does nothing in that case, and
            // otherwise also syncs timing from the acquisition parameters.
            get => EdsParameters is null || EdsParameters.CombineWithBseAcquisition;
            set
            {
                if (EdsParameters is not null)
                {
                    EdsParameters.CombineWithBseAcquisition = value;
                    OnPropertyChanged(nameof(CombineWithBseAcquisition));
                    SyncParameters(value);
                }
            }
        }

        public bool ProcessCountMap
        {
            get => EdsParameters is not null && EdsParameters.EdsAnalysisParameters.ProcessCountMap;
            // Keeps two rules whenever a map flag changes: if neither map is processed,
            // StoreEdsData is forced on, and NormalizeMaps is forced off. For example, with
            // ProcessQuantMap already false, setting this to false makes StoreEdsData true and
            // NormalizeMaps false. StoreEdsData's own setter raises CanChangeStoreEdsData.
            set
            {
                EdsParameters.EdsAnalysisParameters.ProcessCountMap = value;
                StoreEdsData = StoreEdsData || (!ProcessCountMap && !ProcessQuantMap);
                NormalizeMaps = NormalizeMaps && (ProcessCountMap || ProcessQuantMap);
                OnPropertyChanged(nameof(CanChangeNormalization));
            }
        }

        public bool ProcessQuantMap
        {
            get => EdsParameters is not null && EdsParameters.EdsAnalysisParameters.ProcessQuantMap;
            // Applies the same StoreEdsData and NormalizeMaps rules as ProcessCountMap.
            set
            {
                EdsParameters.EdsAnalysisParameters.ProcessQuantMap = value;
                StoreEdsData = StoreEdsData || (!ProcessCountMap && !ProcessQuantMap);
                NormalizeMaps = NormalizeMaps && (ProcessCountMap || ProcessQuantMap);
                OnPropertyChanged(nameof(CanChangeNormalization));
            }
        }

        public bool StoreEdsData
        {
            get => EdsParameters is not null && EdsParameters.EdsAnalysisParameters.StoreEdsData;
            set
            {
                EdsParameters.EdsAnalysisParameters.StoreEdsData = value;
                OnPropertyChanged(nameof(CanChangeStoreEdsData));
                OnPropertyChanged(nameof(StoreEdsData));
            }
        }

        public bool CanChangeStoreEdsData => ProcessCountMap || ProcessQuantMap;

        public bool CanChangeNormalization => ProcessCountMap || ProcessQuantMap;

        private IEdsParameters edsParameters;
        /// <summary>
        /// The setter ignores null, so once parameters are set they can only be replaced, never
        /// cleared.
        /// </summary>
        IEdsParameters EdsParameters
        {
            get => edsParameters;
            set
            {
                if (value is not null)
                {
                    edsParameters = value;
                    OnPropertyChanged(nameof(EdsParameters));
                }
            }
        }

        private Parameter<QuantMapsType> quantMapsType;
        public Parameter<QuantMapsType> QuantMapsType
        {
            get => quantMapsType;
            // Mirrors the chosen entry's enum Value into the analysis parameters.
            set
            {
                if (value is not null && value != quantMapsType)
                {
                    quantMapsType = value;
                    EdsParameters.EdsAnalysisParameters.QuantMapsType = value.Value;
                    OnPropertyChanged(nameof(QuantMapsType));
                }
            }
        }

        private Parameter<SegmentationType> segmentationType;
        public Parameter<SegmentationType> SegmentationType
        {
            get => segmentationType;
            // Mirrors the chosen entry's enum Value into the analysis parameters.
            set
            {
                if (value is not null && value != segmentationType)
                {
                    segmentationType = value;
                    EdsParameters.EdsAnalysisParameters.SegmentationType = value.Value;
                    OnPropertyChanged(nameof(SegmentationType));
                }
            }
        }

        public bool NormalizeMaps 
        {
            // The null-conditional chain reads false when either EdsParameters or its analysis
            // parameters is null. The setter only writes and notifies when both exist.
            get => EdsParameters?.EdsAnalysisParameters?.NormalizeMaps == true;
            set
            {
                if (EdsParameters?.EdsAnalysisParameters is not null)
                {
                    EdsParameters.EdsAnalysisParameters.NormalizeMaps = value;
                    OnPropertyChanged(nameof(NormalizeMaps));
                }
            }
        }

        #region INotifyPropertyChanged implementation

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the caller's name when none is given; every call in this class
        /// passes the name explicitly.
        /// </summary>
        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region IDisposable implementation

        bool disposed;

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Assigning null through the property setter unsubscribes from the current acquisition
            // parameters and disposes them.
            SemApiAcquisitionParameters = null;
            ElementSettingsParameterViewModel.Dispose();
            if (EdsParametersViewModel is not null)
            {
                EdsParametersViewModel.Dispose();
            }

            if (disposed) { return; }
            disposed = true;
        }

        #endregion
    }
}
