namespace TemApp.OneOmp.Generic.Pillar
{
    using Rendario.Applications.Common.Omp.Interface;

    /// <summary>
    /// Implements an unavailable Beam Stopper where all operations throw exceptions.
    /// </summary>
    public sealed class UnAvailableBeamStopper : IBeamStopper
    {
        /// <summary>
        /// Gets the singleton instance of unavailable beam stopper.
        /// </summary>
        public static IBeamStopper Instance { get; } = new UnAvailableBeamStopper();

        /// <summary>
        /// Shared by every member that throws; only IsAvailable answers.
        /// </summary>
        private const string BeamStopperNotAvailableMessage = "Beam stopper is not available.";

        /// <summary>
        /// Gets a value indicating whether this instance is available.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is available; otherwise, <c>false</c>.
        /// </value>
        public bool IsAvailable => false;

        /// <summary>
        /// Gets the state.
        /// </summary>
        /// <value>
        /// The state of the beam stopper.
        /// </value>
        /// <exception cref="BeamStopperException">
        /// This implementation always throws an exception.
        /// </exception>
        public BeamStopperState State
        {
            get
            {
                // Throws rather than reporting a state, so that no caller can read a retracted or
                // inserted stopper from a device that is not fitted.
                throw new BeamStopperException(BeamStopperNotAvailableMessage);
            }
        }

        /// <summary>
        /// Private so that Instance remains the only object.
        /// </summary>
        private UnAvailableBeamStopper()
        {
        }

        /// <summary>
        /// Moves the beam stopper so that the beam is prevented from reaching the image.
        /// </summary>
        /// <exception cref="BeamStopperException">
        /// This implementation always throws an exception.
        /// </exception>
        public void Insert()
        {
            // Every movement command throws BeamStopperException, so callers must test IsAvailable
            // before moving the stopper.
            throw new BeamStopperException(BeamStopperNotAvailableMessage);
        }

        /// <summary>
        /// Moves the beam stopper so that the beam is partially blocked.
        /// </summary>
        /// <exception cref="BeamStopperException">
        /// This implementation always throws an exception.
        /// </exception>
        public void InsertHalfway()
        {
            throw new BeamStopperException(BeamStopperNotAvailableMessage);
        }

        /// <summary>
        /// Retracts the beam stopper so that the beam can reach the image.
        /// </summary>
        /// <exception cref="BeamStopperException">
        /// This implementation always throws an exception.
        /// </exception>
        public void Retract()
        {
            throw new BeamStopperException(BeamStopperNotAvailableMessage);
        }
    }
}
