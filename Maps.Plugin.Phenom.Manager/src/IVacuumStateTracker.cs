using PhenomWorld.Net;

namespace Maps.Plugin.Phenom.Manager
{
    /// <summary>
    /// Vacuum state tracker interface.
    /// Allows updating tracking in a third party class.
    /// </summary>
    public interface IVacuumStateTracker
    {
        /// <summary>
        /// Updates the vacuum state.
        /// </summary>
        /// <param name="targetVacuum"> The target vacuum. </param>
        /// <param name="vacuumState"> The vacuum state. </param>
        void UpdateVacuumState(Vacuum targetVacuum, VacuumChargeReductionState? vacuumState);
    }
}
