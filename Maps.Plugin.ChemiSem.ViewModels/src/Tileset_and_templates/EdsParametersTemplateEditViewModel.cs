/*
 * Edits the EDS parameters stored in a tile-set template rather than those of a live layer. The
 * constructor fills in the template, the parameters and the layer, then prepares values, evaluates
 * resolution, updates state and adds rules. UpdateData writes the parameters back into the
 * template under the plugin's Guid. When CombineWithBseAcquisition is set, dwell time and frame
 * count are kept in step both ways with the template's SEM acquisition parameters: edits here are
 * copied to them, and their change notifications are copied back.
 */
using Maps.Common.PerseusBase;
using Maps.Plugin.ChemiSem.Manager;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugin.SEM;
using Maps.Plugin.SEM.API;
using Maps.Plugin.SEM.API.Services.Interfaces;
using Maps.Common.Extensions;
using Maps.LoggingService;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services.DialogFactoryService;
using Maps.Plugins.Interfaces.Services.DialogService;
using System;
using Maps.Plugins.Interfaces.Services;

namespace Maps.Plugin.ChemiSem.ViewModels.Tileset_and_templates
{
    public class EdsParametersTemplateEditViewModel : TileSetEdsParametersBaseViewModel
    {
        private Maps.Plugins.Interfaces.ITileLayer currentLayer;

        public EdsParametersTemplateEditViewModel(
            Maps.Plugins.Interfaces.ITileLayer tileLayer,
            IEdsParameters edsParameters,
            ITileSetTemplate semTemplate,
            IEdsParametersProvider edsParametersProvider,
            IProcessingJobDirector processingJobDirector,
            IMixedLoggingService loggingService,
            IDialogService dialogService,
            IDialogFactoryService dialogFactoryService,
            IDispatcherService dispatcherService) : base(tileLayer, edsParametersProvider, processingJobDirector, loggingService, dialogService, dialogFactoryService, dispatcherService)
        {
            // Template must be assigned before CurrentTileLayer, because the layer setter fetches
            // the SEM acquisition parameters for this template; EdsParameters must be set before
            // PrepareParameters reads it.
            this.Template = semTemplate;
            this.EdsParameters = edsParameters;
            CurrentTileLayer = tileLayer;
            PrepareParameters();
            EvaluateResolution();
            UpdateState();
            AddRules();
        }
        /// <summary>
        /// Does nothing, leaving all setup to the constructor above.
        /// </summary>
        protected override void Initialize(ITileLayer tileLayer)
        {
        }
        
        public override void UpdateData()
        {
            // Adds or replaces the template's parameter entry keyed by the plugin Guid.
            Template.AddOrUpdateExternallParameters(PluginGuidsHolder.Guid, EdsParameters);
        }
        
        protected override void PrepareParameters()
        {
            dwellTime = EdsParameters.DwellTimeInSeconds;  
            numberOfFrames = EdsParameters.NumberOfFrames;
            OnPropertyChanged(nameof(DwellTime));
            OnPropertyChanged(nameof(FrameTime));
            CalculateTimeFromDwell(dwellTime);
        }

        protected override void OnResolutionSet()
        {
            base.OnResolutionSet();
            // In combined mode the time is not recalculated on a resolution change.
            if (!EdsParameters.CombineWithBseAcquisition)
            {
                CalculateTime();
            }
        }

        protected override void OnDwellTimeSet(double value)
        {
            // An invalid dwell time is dropped: the base setter is not called and nothing is
            // recalculated.
            if( ValidateDwell(value, out var reason))
            { 
                base.OnDwellTimeSet(value);
                if (EdsParameters.CombineWithBseAcquisition)
                {
                    // Mirrors the value into the SEM acquisition parameters so the template's SEM
                    // settings carry the same dwell time.
                    SemApiAcquisitionParameters.DwellTimeInSeconds = value;                   
                }
                CalculateTimeFromDwell(value);
            }
        }

        protected override void OnNumberOfFramesSet(uint value)
        {
            base.OnNumberOfFramesSet(value);

            if (EdsParameters.CombineWithBseAcquisition)
            {
                SemApiAcquisitionParameters.NumberOfFrames = value;
            }
            // Recalculates time in both modes after the count has been stored.
            CalculateTime();
        }

        protected override void UpdateSemApiAcquisitionParameters(string propertyname)
        {
            base.UpdateSemApiAcquisitionParameters(propertyname);

            if (EdsParameters.CombineWithBseAcquisition)
            {
                // This is the reverse direction: a SEM property change is pulled into this view
                // model's property, and other property names are ignored.
                if (propertyname == nameof(SemApiAcquisitionParameters.DwellTimeInSeconds))
                {
                    DwellTime = SemApiAcquisitionParameters.DwellTimeInSeconds;                    
                }
                else if (propertyname == nameof(SemApiAcquisitionParameters.NumberOfFrames))
                {
                    NumberOfFrames = SemApiAcquisitionParameters.NumberOfFrames;                    
                }
            }
        }

        /// <summary>
        /// Gets or sets the current layer.
        /// </summary>
        override protected Maps.Plugins.Interfaces.ITileLayer CurrentTileLayer
        {
            get
            {
                return this.currentLayer;
            }

            set
            {
                // Unsubscribes from the previous layer so only the current layer's PropertyChanged
                // reaches the handler.
                if (this.currentLayer != null)
                {
                    this.currentLayer.PropertyChanged -= this.CurrentTileLayer_PropertyChanged;
                }

                this.currentLayer = value;

                // A null layer clears both the SEM acquisition parameters and the limits;
                // otherwise the parameters come from the template.
                SemApiAcquisitionParameters = value == null ? null : SemApi.Current.SemTileSetInfo.GetTemplateAcquisitionParameters(Template);
                chemiSemTileLayerLimits = value == null ? null : new ChemiSemTileLayerLimits(null);

                if (this.currentLayer != null)
                {
                    this.currentLayer.PropertyChanged += this.CurrentTileLayer_PropertyChanged;
                }
            }
        }

        private ITileSetTemplate Template { get; set; }
    }
}
