using PhenomWorld.Net;

namespace Maps.Plugin.Phenom.Manager
{
    /// <summary>
    /// Interface for applying parameters trackers that can track Vacuum and Sed states.
    /// </summary>
    public interface IApplyParametersTracker : IVacuumStateTracker, ISedStateTracker
    {
        /// <summary>
        /// Updates the current phase.
        /// </summary>
        /// <param name="phase"> The current phase. </param>
        void UpdatePhase(ApplyPhase phase);

        /// <summary>
        /// Updates the step description.
        /// </summary>
        /// <param name="description"> The description. </param>
        void UpdateDescription(string description);
    }
}
