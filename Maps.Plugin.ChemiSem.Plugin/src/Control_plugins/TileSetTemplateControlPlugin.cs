/*
 * Provides an exported editor control for tile set templates whose tile layer carries the SEM
 * plugin GUID. A host checks CanServe, sets TemplateIsNew if needed, then calls Serve. Serve
 * disposes any earlier view model, builds a new one from the template and the injected services,
 * and binds it to the one control created in the constructor. The data context is switched through
 * the dispatcher service.
 */
using System;
using System.ComponentModel.Composition;
using Maps.Common.PerseusBase;
using Maps.LoggingService;
using Maps.Plugin.ChemiSem.Manager;
using Maps.Plugin.ChemiSem.Manager.Interfaces;
using Maps.Plugin.ChemiSem.ViewModels.Tileset_and_templates;
using Maps.Plugin.ChemiSem.Views.Tileset_and_templates;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Controls;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogFactoryService;
using Maps.Plugins.Interfaces.Services.DialogService;

namespace Maps.Plugin.ChemiSem.Plugin.Control_plugins
{
    [Export(typeof(ITileSetTemplateControl))]
    public class TileSetTemplateControlPlugin : ITileSetTemplateControl
    {
        #region Fields

        private readonly IProcessingJobDirector processingJobDirector;
        private readonly IDialogService dialogService;
        private readonly IDialogFactoryService dialogFactoryService;
        private readonly IDispatcherService dispatcherService;
        private readonly IMixedLoggingService loggingService;
        private readonly ISelectionService selectionService;
        private readonly IEdsParametersProvider edsParametersProvider;

        private TileSetTemplateEditChemiSemViewModel viewModel;
        #endregion Fields

        [ImportingConstructor]
        public TileSetTemplateControlPlugin(IProcessingJobDirector processingJobDirector,
            IDialogService dialogService,
            IDialogFactoryService dialogFactoryService,
            IEdsParametersProvider edsParametersProvider,
            IMixedLoggingService loggingService,
            IDispatcherService dispatcherService,
            ISelectionService selectionService)
        {
            this.selectionService = selectionService;
            this.dispatcherService = dispatcherService;
            this.loggingService = loggingService;
            this.edsParametersProvider = edsParametersProvider;
            this.dialogFactoryService = dialogFactoryService;
            this.dialogService = dialogService;
            this.processingJobDirector = processingJobDirector;

            // The control is built once per plugin instance and reused for every served template;
            // only its data context changes.
            Control = new TileSetTemplateEditChemiSemControl();
        }

        public bool CanServe(ITileSetTemplate template)
        {
            // A null template or a null tile layer throws here rather than returning false.
            return template.TileLayer.PluginGuid == PluginGuidsHolder.SemPluginGuid;
        }

        public void Serve(ITileSetTemplate template)
        {
            // Only one view model is kept alive per plugin; on the first call the field is null
            // and nothing is disposed.
            viewModel?.Dispose();
            // TemplateIsNew is read at this point, so it must be set before Serve is called to
            // affect the new view model.
            viewModel = new TileSetTemplateEditChemiSemViewModel(
                semTemplateData: template,
                processingJobDirector: processingJobDirector,
                dialogService: dialogService,
                dialogFactoryService: dialogFactoryService,
                edsParametersProvider: edsParametersProvider,
                loggingService: loggingService,
                dispatcherService: dispatcherService,
                selectionService: selectionService,
                TemplateIsNew: TemplateIsNew)
            {

            };
            // The view model is constructed on the caller's thread, while the control's data
            // context is set through the dispatcher.
            dispatcherService.Invoke(new Action(() =>
            {
                // The old, already disposed view model is detached before the new one is attached.
                Control.DataContext = null;
                Control.DataContext = viewModel;
            }));
        }

        public bool TemplateIsNew { get; set; }
        public System.Windows.Controls.Control Control { get; }
        /// <summary>
        /// This is the same GUID that CanServe compares each template's tile layer against.
        /// </summary>
        public Guid AsociatedPluginGuid => PluginGuidsHolder.SemPluginGuid;

        public Guid PluginGuid => PluginGuidsHolder.Guid;
    }
}
