namespace TemApp.OneOmp.Generic.Pillar
{
    using System.Collections.Generic;
    using Rendario;
    using Rendario.Applications.Common.Omp.Interface;

    /// <summary>
    /// Implements an unavailable specimen holder safety whose operations all throw exceptions.
    /// </summary>
    public sealed class UnAvailableSpecimenHolderSafety : ISpecimenHolderSafety
    {
        /// <summary>
        /// Only the Available property answers; both other queries throw StageException.
        /// </summary>
        private const string SpecimenHolderSafetyNotAvailableMessage = "Specimen Holder Safety is not available.";

        /// <summary>
        /// Gets a value indicating whether the safety events are available.
        /// </summary>
        /// <returns>True if available.</returns>
        public bool Available => false;

        /// <summary>
        /// Gets a value indicating whether the specimen holder is safe for exchanging.
        /// </summary>
        /// <returns>True if safe.</returns>
        /// <exception cref="StageException">
        /// This implementation always throws an exception.
        /// </exception>
        public bool IsSpecimenHolderExchangeSafe
        {
            get
            {
                // Throws rather than returning false, so that callers cannot read the exchange as
                // unsafe just because the safety system is absent.
                throw new StageException(SpecimenHolderSafetyNotAvailableMessage);
            }
        }

        /// <summary>
        /// Gets the safety warnings for removing and exchanging the specimen holder.
        /// </summary>
        /// <returns>The safety warnings.</returns>
        /// <exception cref="StageException">
        /// This implementation always throws an exception.
        /// </exception>
        public IList<SpecimenHolderSafetyWarning> ExchangeWarnings
        {
            get
            {
                throw new StageException(SpecimenHolderSafetyNotAvailableMessage);
            }
        }

        /// <summary>
        /// Occurs when the state of the safety has changed.
        /// </summary>
        public event System.EventHandler<EventArgs<bool>> SafetyChanged = (sender, e) => { };

        /// <summary>
        /// The singleton instance of unavailable specimen holder safety
        /// </summary>
        public static ISpecimenHolderSafety Instance { get; } = new UnAvailableSpecimenHolderSafety();

        /// <summary>
        /// Private so that Instance remains the only object.
        /// </summary>
        private UnAvailableSpecimenHolderSafety()
        {
        }
    }
}
