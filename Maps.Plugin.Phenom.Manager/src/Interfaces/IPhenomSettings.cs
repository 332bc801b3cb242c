namespace Maps.Plugin.Phenom.Manager.Interfaces
{
    /// <summary>
    /// Phenom settings.
    /// </summary>
    public interface IPhenomSettings
    {
        /// <summary>
        /// Flag to determine if the microscope should pump to high vacuum when done.
        /// </summary>
        bool PumpToHiVacWhenDone { get; set; }

        /// <summary>
        /// Flag to determine if the stage should move to the nav cam position when done.
        /// </summary>
        bool MoveToNavCamWhenDone { get; set; }

        /// <summary>
        /// Flag to determine if the microscope should go down to standby mode when done.
        /// </summary>
        bool GoToStandbyWhenDone { get; set; }

        /// <summary>
        /// Adds the insturment if there are not already known instruments or update it if it should already be there.
        /// </summary>
        /// <param name="phenomInstrument">The instrument to add or update.</param>
        void AddOrUpdateKnownPhenomInstrument(PhenomInstrument phenomInstrument);

        /// <summary>
        /// Removes a known instrument from the known instruments list.
        /// </summary>
        /// <param name="phenomInstrument"> The instrument to remove from the saved instruments. </param>
        void RemoveKnownPhenomInstrument(PhenomInstrument phenomInstrument);
    }
}
