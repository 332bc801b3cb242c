/*
 * Provides the cryo main menu's GIS deposition workflow. The constructor registers a position
 * constraint with the stage, built from the site manager's safe tilt and Z. Gis unsets the sample
 * plane and links Z to working distance on a background task while a progress dialog is shown. It
 * then loops on prompts until the user confirms that the deposition is finished or cancelled and
 * that the needle is retracted. Finally it unlinks Z and restores the sample plane.
 */
using Plugin.SEM.Interfaces;
using Rendario.Applications.Perseus.Plugin.SEM.Interoperability;
using Maps.LoggingService;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services.DialogFactoryService;
using Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs;
using Maps.Plugins.Interfaces.Services.DialogService;
using Maps.Plugins.ViewModels;
using Plugin.Cryo.Manager;
using System;
using System.Threading;
using System.Threading.Tasks;
using MessageDialog = Maps.Plugins.Interfaces.Services.DialogFactoryService.Dialogs.MessageDialog;

namespace Plugin.Cryo.ViewModels
{
    public class MainMenuViewModel : ViewModelBase
    {
        public MainMenuViewModel(CryoSettings cryoSettings, ISemManager semManager,
            IDialogService dialogService, IDialogFactoryService dialogFactoryService)
        {
            this.semManager = semManager;
            this.dialogService = dialogService;
            this.dialogFactoryService = dialogFactoryService;

            GisCommand = new MapsAsyncCommand(Gis);

            // Without a microscope connection no constraint is registered, and Gis stops at its
            // first check.
            if(semManager != null)
            {
                var laserConstraint = new CryoPositionConstraint(semManager, SiteAnnotationManager.SafeTilt, SiteAnnotationManager.SafeZ);
                semManager.Stage.AddPositionConstraint(laserConstraint);
            }
        }

        public IMapsAsyncCommand GisCommand { get; }

        public bool GisCommandEnabled
        {
            // True only when a stage exists and its coordinate system is not link-agnostic; the
            // value is recomputed on every read.
            get => semManager?.Stage != null && !((IStage)semManager.Stage).IsCoordinateSystemLinkAgnostic;
        }

        private async Task Gis()
        {
            if(semManager?.Stage == null)
            {
                dialogService.ShowMessage("Error",
                                          "Microscope is not connected. Please try again later.",
                                          MessageDialog.ButtonPreset.Ok,
                                          MessageDialog.DialogIcon.Exclamation);
                return;
            }

            // Cancel is hidden, so the linking step below cannot be interrupted from this dialog.
            var workingDlg = dialogFactoryService.CreateProgressDialog("GIS Deposition", "Starting live imaging");
            workingDlg.IsCancelVisible = false;
            workingDlg.ShowDialog();

            try
            {
                // The stage calls run on a pool thread so the progress dialog stays responsive.
                // Any exception they throw is rethrown at the await.
                await Task.Run(() =>
               {
                   semManager.Stage.UnsetSamplePlane();
                   ((IStage)semManager.Stage).LinkZWDIfUnlinked();
               });
            }
            catch(Exception x)
            {
                Log.Error(this, "Exception thrown while trying to link FWD.", x);
                // The sample plane is restored before returning, so a failed link does not leave
                // it unset.
                semManager.Stage.RestoreSamplePlane();
                dialogService.ShowMessage("Cannot link FWD",
                                          $"This is neccessary to safely insert GIS needle. Please check XTUI for errors and try again.",
                                          MessageDialog.ButtonPreset.Ok,
                                          MessageDialog.DialogIcon.Exclamation);
                return;
            }
            finally
            {
                // Closes the progress dialog on both the success and the failure path.
                workingDlg.Close();
            }

            // Waits 200 ms on a pool thread, keeping the UI thread free.
            await Task.Run(() => { Thread.Sleep(200); });

            bool done;
            // OK ends the loop. Cancel asks for confirmation, and only Yes ends it. In either case
            // the user must then confirm retraction with OK, or the loop starts over.
            do
            {
                if(dialogService.ShowMessage("GIS Deposition",
                                             "Please use XTUI to go to deposition position, insert GIS needle, and do the deposition. When finished, retract the needle and press OK.",
                                             MessageDialog.ButtonPreset.OkCancel,
                                             MessageDialog.DialogIcon.Information) != MessageDialog.Result.Ok)
                {
                    done = dialogService.ShowMessage("GIS Deposition",
                                                     "Do you want to cancel the deposition operation?",
                                                     MessageDialog.ButtonPreset.YesNo,
                                                     MessageDialog.DialogIcon.Question) == MessageDialog.Result.Yes;
                }
                else
                {
                    done = true;
                }

                if(done && dialogService.ShowMessage("GIS Deposition",
                                                     "Please make sure that GIS needle has been retracted.",
                                                     MessageDialog.ButtonPreset.OkCancel,
                                                     MessageDialog.DialogIcon.Information) != MessageDialog.Result.Ok)
                {
                    done = false;
                }
            } while(!done);

            ((IStage)semManager.Stage).UnlinkZWDIfLinked();
            // Both the finish and the cancel path reach this cleanup, which runs after Z is
            // unlinked and so undoes the setup in reverse order.
            semManager.Stage.RestoreSamplePlane();
        }

        private readonly ISemManager semManager;
        private readonly IDialogService dialogService;
        private readonly IDialogFactoryService dialogFactoryService;
    }
}
