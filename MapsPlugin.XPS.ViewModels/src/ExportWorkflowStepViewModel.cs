/*
 * Mirrors an export workflow into bindable state for one step of the UI. The constructor copies
 * the workflow's start state and subscribes to five of its events. Layer added, removed and
 * cleared events edit the Layers collection through the dispatcher service, start-state changes
 * update two properties, and errors open a message dialog. OnDispose detaches the same five
 * handlers, so a disposed view model stops reacting to the workflow. Each LayerExportViewModel
 * wraps one LayerExport and writes selection and export type straight back into it.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs;
using Maps.Plugins.ViewModels;
using MapsPlugin.XPS.Manager;

using MessageDialog = Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;
namespace MapsPlugin.XPS.ViewModels
{
    public class ExportWorkflowStepViewModel : ViewModelBase
    {
        private readonly ExportWorkflow workflow;
        private readonly IDialogService dialogService;

        /// <summary>
        /// Each of the three services is fetched from MapsServices on every access rather than
        /// cached, so each use gets whatever instance is registered at that moment.
        /// </summary>
        private IViewerService ViewerService => Maps.Common.Services.MapsServices.GetService<IViewerService>();
        private ISelectionService SelectionService => Maps.Common.Services.MapsServices.GetService<ISelectionService>();
        private IDispatcherService DispatcherService => Maps.Common.Services.MapsServices.GetService<IDispatcherService>();

        public ObservableCollection<LayerExportViewModel> Layers { get; } = new ObservableCollection<LayerExportViewModel>();

        public ExportWorkflowStepViewModel(ExportWorkflowStep step, IDialogService dialogService)
        {
            this.workflow = step.Workflow;
            this.dialogService = dialogService;

            // Initial values are copied before subscribing; after that, changes arrive only
            // through CanStartChanged.
            CanStartWorkflow = workflow.CanStartWorkflow;
            CantStartWorkflowReason = workflow.CantStartWorkflowReason;

            workflow.LayersCleared += Workflow_LayersCleared;
            workflow.LayerAdded += Workflow_LayerAdded;
            workflow.LayerRemoved += Workflow_LayerRemoved;
            workflow.CanStartChanged += Workflow_CanStartChanged;
            workflow.ErrorOccured += Workflow_ErrorOccured;
        }

        protected override void OnDispose(bool disposing)
        {
            if (disposing)
            {
                workflow.LayersCleared -= Workflow_LayersCleared;
                workflow.LayerAdded -= Workflow_LayerAdded;
                workflow.LayerRemoved -= Workflow_LayerRemoved;
                workflow.CanStartChanged -= Workflow_CanStartChanged;
                workflow.ErrorOccured -= Workflow_ErrorOccured;
            }

            base.OnDispose(disposing);
        }

        private void Workflow_LayersCleared(object sender, EventArgs e)
        {
            // Collection edits go through DispatcherService.Invoke, while the property updates in
            // Workflow_CanStartChanged are assigned directly.
            DispatcherService.Invoke(() => Layers.Clear());
        }

        private void Workflow_LayerAdded(object sender, LayerExportEventArgs e)
        {
            DispatcherService.Invoke(() => Layers.Add(new LayerExportViewModel(e.LayerExport)));
        }

        private void Workflow_CanStartChanged(object sender, bool e)
        {
            // The reason text is read back from the workflow because the event carries only the
            // flag.
            CanStartWorkflow = e;
            CantStartWorkflowReason = workflow.CantStartWorkflowReason;
        }

        private void Workflow_LayerRemoved(object sender, LayerExportEventArgs e)
        {
            DispatcherService.Invoke(() =>
            {
                // Matches on Layer equality and removes only the first match; if no entry matches,
                // the collection is left unchanged.
                for (int i = 0; i < Layers.Count; i++)
                {
                    if (Layers[i].Layer.Equals(e.LayerExport.Layer))
                    {
                        Layers.RemoveAt(i);
                        break;
                    }
                }
            });
        }

        private void Workflow_ErrorOccured(object sender, Exception e)
        {
            // The exception message is appended after a line break in a dialog with only an OK
            // button.
            dialogService.ShowMessage("Export error", MessageDialog.ButtonPreset.OK, MessageDialog.DialogIcon.Error, "Export to Avantage failed. Error occurred:\r\n" + e.Message);
        }

        public bool CanStartWorkflow { get => Get<bool>(); private set => Set(value); }

        public string CantStartWorkflowReason { get => Get<string>(); private set => Set(value); }

        private LayerExportViewModel selectedLayer = null;
        public LayerExportViewModel SelectedLayer
        {
            get => selectedLayer;
            set
            {
                // Setting null clears the local selection but leaves the selection service
                // untouched; only non-null values are pushed to SelectLayer.
                if (selectedLayer != value)
                {
                    selectedLayer = value;
                    OnPropertyChanged(nameof(SelectedLayer));

                    if (selectedLayer != null)
                    {
                        SelectionService.SelectLayer(selectedLayer.Layer);
                    }
                }
            }
        }

        public void CenterOnSelection()
        {
            // Does nothing when no layer is selected.
            if (SelectedLayer != null)
            {
                ViewerService.CenterOn(SelectedLayer.Layer, false);
            }
        }
    }

    /// <summary>
    /// Reads and writes pass straight through to the wrapped LayerExport, and change notifications
    /// are raised only when the stored value actually differs. Name and AvailableExportTypes are
    /// read live from the export and raise no notifications.
    /// </summary>
    public class LayerExportViewModel : ViewModelBase
    {
        private LayerExport export;

        public LayerExportViewModel(LayerExport export)
        {
            this.export = export;
        }

        public string Name => export.Layer.DisplayName;

        public bool IsSelected
        {
            get => export.IsSelected;
            set
            {
                if (export.IsSelected != value)
                {
                    export.IsSelected = value;
                    OnPropertyChanged(nameof(IsSelected));
                }
            }
        }

        public IVisibleLayer Layer => export.Layer;

        public LayerExportType ExportType
        {
            get => export.ExportType;
            set
            {
                if (export.ExportType != value)
                {
                    export.ExportType = value;
                    OnPropertyChanged(nameof(ExportType));
                }
            }
        }

        /// <summary>
        /// Returns the export's own list reference.
        /// </summary>
        public System.Collections.Generic.List<LayerExportType> AvailableExportTypes => export.AvailableExportTypes;
    }
}
