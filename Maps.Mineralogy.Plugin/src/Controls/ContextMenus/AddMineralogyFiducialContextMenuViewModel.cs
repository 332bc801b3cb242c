/*
 * Backs a viewer context menu that places mineralogy fiducial 1 or 2 at the clicked stage
 * location. The command parameter is a coordinate string that ParseCommandParameter turns into a
 * PointD. That point is then mapped to the sample area containing it. CreateFiducialsCommand does
 * nothing when executed; its CanExecute decides availability and fills CannotCreateFiducialReason.
 * The numbered commands create the fiducial, and they ask before replacing an existing one.
 */
using System.Windows.Input;
using Rendario.Types;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.ViewModels;
using MessageDialog = Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;

namespace Maps.Mineralogy.Plugin.Controls.ContextMenus
{
	public class AddMineralogyFiducialContextMenuViewModel : ViewModelBase
	{
		public ICommand CreateFiducialsCommand { get; }

		public ICommand CreateFiducial1Command { get; }

		public ICommand CreateFiducial2Command { get; }

		private readonly ISampleFiducialService sampleFiducialService;

		private readonly IDialogService dialogService;

		private readonly IMineralogyLoggingService mineralogyLoggingService;

		private string cannotCreateFiducialReason;

		public string CannotCreateFiducialReason
		{
			get { return cannotCreateFiducialReason; }
			set
			{
				cannotCreateFiducialReason = value;
				OnPropertyChanged(nameof(CannotCreateFiducialReason));
			}
		}

		public AddMineralogyFiducialContextMenuViewModel(
			IMineralogyLoggingService mineralogyLoggingService,
			ISampleFiducialService sampleFiducialService,
			IDialogService dialogService)
		{
			this.mineralogyLoggingService = mineralogyLoggingService;
			this.sampleFiducialService = sampleFiducialService;
			this.dialogService = dialogService;

			CreateFiducialsCommand = new MapsCommand(_ => { }, stageLocation => CanAddMineralogyFiducial(stageLocation), nameof(CreateFiducialsCommand));
			CreateFiducial1Command = new MapsCommand(stageLocation => AddMineralogyFiducial(fiducialID: 1, stageLocation), nameof(CreateFiducial1Command));
			CreateFiducial2Command = new MapsCommand(stageLocation => AddMineralogyFiducial(fiducialID: 2, stageLocation), nameof(CreateFiducial2Command));
		}

		private void AddMineralogyFiducial(int fiducialID, object param)
		{
			// The parameter is cast to string, so a parameter of any other type throws
			// InvalidCastException here.
			PointD stageLocation = base.ParseCommandParameter((string)param);
			var sampleArea = sampleFiducialService.GetSampleAreaContainingStageLocationPoint(stageLocation);

			if (sampleFiducialService.DoesFiducialExistsInSampleArea(sampleArea, fiducialID))
			{
				// Any result other than Ok returns without creating the fiducial.
				MessageDialog.Result result = dialogService.ShowMessage("Fiducial Creation", $"Fiducial {fiducialID} already exists in this sample area. Do you want to replace it?", MessageDialog.ButtonPreset.OkAndCancel, MessageDialog.DialogIcon.Question);

				if (result != MessageDialog.Result.Ok)
				{
					return;
				}
			}

			// Reached when no fiducial with this id exists in the area or the user chose Ok.
			sampleFiducialService.CreateFiducial(stageLocation, sampleArea, fiducialID);
		}

		private bool CanAddMineralogyFiducial(object param)
		{
			// A null parameter is logged as an error and disables the command instead of throwing.
			if (param == null)
			{
				mineralogyLoggingService.Error("null parameter passed to logic check to see if we can create a mineralogy fiducial at the clicked location in the viewer. The parameter should be the clicked coordinates.");
				return false;
			}

			PointD stageLocation = base.ParseCommandParameter((string)param);
			// A null sample area disables the command and sets the reason text; a found area
			// clears the reason to null.
			bool result = sampleFiducialService.GetSampleAreaContainingStageLocationPoint(stageLocation) != null;
			if (!result)
			{
				CannotCreateFiducialReason = "A holder must be set in the project and selected location must be within a sample area";
				return result;
			}

			CannotCreateFiducialReason = null;
			return result;
		}
	}
}
