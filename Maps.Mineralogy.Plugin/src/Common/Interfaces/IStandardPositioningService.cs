/*
 * Declares reading the current stage position and driving to a standard's position.
 */
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Mineralogy.Plugin.Common.Interfaces
{
    public interface IStandardPositioningService
    {
        Position GetCurrentStagePosition();

        void DriveToStandard(Position standardLocation);
    }
}
