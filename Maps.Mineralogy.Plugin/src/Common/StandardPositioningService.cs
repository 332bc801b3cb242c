/*
 * Drives the stage to a stored standard position and reads the current stage position, both
 * through the injected microscope manager. An empty position is ignored, so no move is issued.
 */
using Rendario.Applications.Perseus.Base.Types;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Plugins.Interfaces;

namespace Maps.Mineralogy.Plugin.Common
{
    public class StandardPositioningService : IStandardPositioningService
    {
        private readonly IMicroscopeManager microscopeManager;

        public StandardPositioningService(IMicroscopeManager microscopeManager)
        {
            this.microscopeManager = microscopeManager;
        }     

        public void DriveToStandard(Position standardLocation)
        {
            if (standardLocation.IsEmpty)
            {
                return;
            }

            // Passes itself as the first argument to MoveTo, alongside the target position.
            this.microscopeManager.MoveTo(this, standardLocation);
        }

        public Position GetCurrentStagePosition()
        {
            return microscopeManager.CurrentStagePosition;
        }
    }
}
