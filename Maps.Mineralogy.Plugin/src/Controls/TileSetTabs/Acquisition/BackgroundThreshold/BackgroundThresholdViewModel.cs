/*
 * Presents the tile set's background BSE threshold as a percentage and offers a command that opens
 * the segmentation wizard to adjust only that threshold. The percentage property converts to and
 * from the fraction stored in the shared CurrentMineralogyTileSetParameters. The command is
 * enabled only when one tile layer is selected, it still has unacquired tiles and the acquisition
 * job is stopped. Its tooltip is re-raised whenever that check runs. Running the command refuses
 * to start the wizard while another workflow is in progress.
 */
using Maps.Common.PerseusBase;
using Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.Common;
using Maps.Mineralogy.Plugin.Workflows.Segmentation;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;
using Maps.Plugins.ViewModels;
using System;
using Rendario.Types;
using Maps.Plugins.Interfaces.Workflow;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.BackgroundThreshold
{
   public class BackgroundThresholdViewModel : BaseAcquisitonParameterViewModel
   {
      private readonly IWorkflowService workflowService;
      private readonly ISelectionService selectionService;
      private readonly IDialogService dialogService;
      private readonly IAcquisitionJobDirector acquisitionJobDirector;

      /// <summary>
      /// The model keeps the threshold as a fraction from 0 to 1 while the view shows a percentage:
      /// a stored 0.25 reads as 25, and setting 40 stores 0.4. Without parameters the getter yields
      /// zero and the setter does nothing.
      /// </summary>
      public Percentage BackgroundThresholdPercent
      {
         get
         {
            if (CurrentMineralogyTileSetParameters == null)
            {
               return Percentage.Zero;
            }

            return new Percentage(CurrentMineralogyTileSetParameters.ProcessingParameters.BackgroundThreshold.RawValue * 100d);
         }
         set
         {
            if (CurrentMineralogyTileSetParameters != null)
            {
               CurrentMineralogyTileSetParameters.ProcessingParameters.BackgroundThreshold.RawValue = value.RawValue/ 100d;
               OnPropertyChanged(nameof(BackgroundThresholdPercent));
            }
         }
      }


      public string CanEditBseSettingsToolTip
      {
         get
         {
            string tooltip = "Adjust Background BSE threshold";
            // Any selection count other than exactly one, including none, gives the selection
            // warning, matching the first check in CanEditBackgroundThreshold.
            if (selectionService.SelectedLayers.Count != 1)
            {
               tooltip = "Multiple layers are currently selected. To edit BSE setting, select only this tile set in the layer tree.";
            }

            return tooltip;
         }
      }
      public IMapsCommand EditBseSettingsCommand { get; }

      public BackgroundThresholdViewModel(IWorkflowService workflowService,
         ISelectionService selectionService,
         IDialogService dialogService,
         IAcquisitionJobDirector acquisitionJobDirector)
      {
         this.workflowService = workflowService;
         this.selectionService = selectionService;
         this.dialogService = dialogService;
         this.acquisitionJobDirector = acquisitionJobDirector;

         EditBseSettingsCommand = new MapsCommand(_ => EditBackgroundThreshold(),
            _ => CanEditBackgroundThreshold(),
            "EditBseSettingsCommand");

      }

      public override void UpdateUI()
      {
         OnPropertyChanged(nameof(BackgroundThresholdPercent));
         OnPropertyChanged(nameof(CanEditBseSettingsToolTip));
         // Re-queries the command so its enabled state follows changes in selection and job state.
         EditBseSettingsCommand.RaiseCanExecuteChanged();
      }

      private void EditBackgroundThreshold()
      {
         // Only one workflow may run at a time, so the user is told and nothing starts.
         if (workflowService.WorkflowInProgress)
         {
            dialogService.ShowMessage("Workflow in progress", "A workflow is currently in progress. You must exit that workflow to start a new one.",
               ButtonPreset.OK, DialogIcon.Information);
            return;
         }

         var workflow = workflowService.GetWorkflow(typeof(SegmentationWizardWorkflow)) as SegmentationWizardWorkflow;
         if (workflow is null)
         {
            throw new InvalidOperationException("Segmentation wizard workflow not found!");
         }

         var targetTileSetLayer = selectionService.CurrentLayer as ITileLayer;

         // The wizard starts from the stored fraction, not from the percentage shown in the view.
         workflow.SetupForOnlyBseThreshold(targetTileSetLayer, CurrentMineralogyTileSetParameters.ProcessingParameters.BackgroundThreshold.RawValue);
         workflowService.StartWorkflow(workflow);
      }

      private bool CanEditBackgroundThreshold()
      {
         // Raised here so the tooltip is re-evaluated every time the command's availability is.
         OnPropertyChanged(nameof(CanEditBseSettingsToolTip));
         if (selectionService.SelectedLayers.Count != 1 ||selectionService.CurrentLayer is not ITileLayer targetTileSetLayer || targetTileSetLayer.AllTilesAreAcquired
             || acquisitionJobDirector.State != JobState.Stopped)
         {
            return false;
         }

         return true;
      }


      protected override void Validate(string propertyName)
      {
      }
   }
}
