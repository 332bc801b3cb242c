/*
 * Registers three post-acquisition toggles with the job-control service and, when an acquisition
 * completes or goes idle after an error, hands the three stored flags to the microscope manager in
 * a single call. Each toggle callback writes into the shared settings object only when it is given
 * a value and returns the stored value, so one callback serves as both getter and setter. The
 * settings object holds all the state; the manager keeps no flags of its own.
 */
using Maps.Common.PerseusBase;
using Maps.Plugin.Phenom.Manager.Interfaces;
using System;
using Maps.Plugins.Interfaces.Services.JobControl;

namespace Maps.Plugin.Phenom.Manager
{
    /// <summary>
    /// This manager will act after acquisition is complete and perform the following tasks, as selected by the user:
    /// * Exchange sample to NavCam 
    /// * Switch to Standby 
    /// * Switch to High Vac 
    /// </summary>
    public class PhenomPostAcquisitionActionsManager
    {
        #region Constants

        /// <summary>
        /// Names passed to RegisterPostAcquisition, one for each toggle callback registered in the
        /// constructor.
        /// </summary>
        public const string moveToNavCamDisplayName = "PhenomPostAcquisition.MoveToNavCamWhenDone";
        public const string goToStandbyDisplayName = "PhenomPostAcquisition.StandbyWhenDone";
        public const string pumpToHighVacDisplayName = "PhenomPostAcquisition.PumptoHiVacWhenDone";

        #endregion

        #region Members

        private readonly IPhenomSettings phenomSettings;
        private readonly IPhenomMicroscopeManager microscopeManager;

        #endregion

        #region Static functions

        /// <summary>
        /// The new instance is not kept here; it stays reachable through the director's event
        /// handlers and the registered callbacks, which all reference it.
        /// </summary>
        public static void InitializePostAcquisitionManager(IAcquisitionJobDirector acqJobDirector,
            IJobControlPostAcquisitionService jobControlPopulationService, IPhenomSettings phenomSettings,
            IPhenomMicroscopeManager microscopeManager)
        {
            new PhenomPostAcquisitionActionsManager(acqJobDirector, jobControlPopulationService, phenomSettings,
                microscopeManager);
        }

        #endregion


        public PhenomPostAcquisitionActionsManager(IAcquisitionJobDirector acqJobDirector,
            IJobControlPostAcquisitionService jobControlPopulationService, IPhenomSettings phenomSettings,
            IPhenomMicroscopeManager microscopeManager)
        {
            this.phenomSettings = phenomSettings;
            this.microscopeManager = microscopeManager;

            jobControlPopulationService.RegisterPostAcquisition(pumpToHighVacDisplayName,
                PluginGuidHolder.Guid, UpdatePumpToHighVac);
            jobControlPopulationService.RegisterPostAcquisition(moveToNavCamDisplayName,
                PluginGuidHolder.Guid, UpdateMoveToNavCam);
            jobControlPopulationService.RegisterPostAcquisition(goToStandbyDisplayName,
                PluginGuidHolder.Guid, UpdateGoToStandby);
            
            // Both completion and idle-after-error run the same actions, so the chosen end state
            // is applied even when acquisition stops on an error.
            acqJobDirector.AcquisitionCompleted += (o, e) =>
            {
                PerformPostAcquisitionActions();
            };

            acqJobDirector.AcqusitionIdleAfterError += (o, e) =>
            {
                PerformPostAcquisitionActions();
            };
        }

        #region Public methods

        /// <summary>
        /// Passing null only reads: with MoveToNavCamWhenDone true, UpdateMoveToNavCam(null)
        /// returns true unchanged, while UpdateMoveToNavCam(false) stores false and returns false.
        /// </summary>
        public bool UpdateMoveToNavCam(bool? activated)
        {
            if (activated.HasValue)
            {
                phenomSettings.MoveToNavCamWhenDone = activated.Value;
            }

            return phenomSettings.MoveToNavCamWhenDone;
        }

        public bool UpdateGoToStandby(bool? activated)
        {
            if (activated.HasValue)
            {
                phenomSettings.GoToStandbyWhenDone = activated.Value;
            }

            return phenomSettings.GoToStandbyWhenDone;
        }

        public bool UpdatePumpToHighVac(bool? activated)
        {
            if (activated.HasValue)
            {
                phenomSettings.PumpToHiVacWhenDone = activated.Value;
            }

            return phenomSettings.PumpToHiVacWhenDone;
        }

        #endregion

        #region Private Helper

        private void PerformPostAcquisitionActions()
        {
            // The argument order here is pump, NavCam, standby, which differs from the
            // registration order; it must match the microscope manager's parameter order.
            microscopeManager.PerformPostAcquisitionActions(phenomSettings.PumpToHiVacWhenDone, phenomSettings.MoveToNavCamWhenDone, phenomSettings.GoToStandbyWhenDone);
        }

        #endregion
    }
}
