namespace TemApp.OneOmp.Generic.Pillar
{
    using Rendario.Applications.Common.Omp.Interface;

    /// <summary>
    /// Unavailable FEG Flashing is the default implementation of the IFegFlashing interface
    /// </summary>
    public sealed class UnAvailableFegFlashing : IFegFlashing, IFegFlashingEvents
    {
        private const string FegFlashingNotAvailableMessage = "Feg Flashing is not available.";

        /// <summary>
        /// Gets the singleton instance of unavailable feg flashing.
        /// </summary>
        public static IFegFlashing Instance { get; } = new UnAvailableFegFlashing();

        /// <summary>
        /// Gets the flashing monitor
        /// </summary>
        /// <value>
        /// The monitor.
        /// </value>
        public IFegFlashingEvents Events => this;

        /// <summary>
        /// Gets the advised flashing type
        /// </summary>
        /// <value>
        /// The advised flashing type
        /// </value>
        public FegFlashingType AdvisedFlashing => FegFlashingType.NoFlashing;

        /// <summary>
        /// Occurs when the value of the AdvisedFlashing property changes.
        /// </summary>
        public event System.Action<FegFlashingType> AdvisedFlashingChanged = _ => { };

        /// <summary>
        /// Occurs when the flashing is completed
        /// </summary>
        public event System.Action<bool> FlashingCompleted = _ => { };

        /// <summary>
        /// Private so that Instance remains the only object.
        /// </summary>
        private UnAvailableFegFlashing()
        {
        }

        /// <summary>
        /// Starts the high temperature flashing.
        /// </summary>
        /// <exception cref="SourceException">
        /// This implementation always throws an exception.
        /// </exception>
        public void StartHighTemperatureFlashing()
        {
            // Both flashing commands throw SourceException. AdvisedFlashing reports NoFlashing, so
            // a caller that follows the advice never reaches them.
            throw new SourceException(FegFlashingNotAvailableMessage);
        }

        /// <summary>
        /// Starts the low temperature flashing.
        /// </summary>
        /// <exception cref="SourceException">
        /// This implementation always throws an exception.
        /// </exception>
        public void StartLowTemperatureFlashing()
        {
            throw new SourceException(FegFlashingNotAvailableMessage);
        }

        /// <summary>
        /// Wait for flashing completes.
        /// </summary>
        /// <exception cref="SourceException">
        /// This implementation always throws an exception.
        /// </exception>
        public void WaitForFlashingCompleted()
        {
            // Throws rather than returning at once, so no caller takes the wait as a completed
            // flash.
            throw new SourceException(FegFlashingNotAvailableMessage);
        }
    }
}
