namespace TemApp.OneOmp.Generic.SampleLoading
{
    using Rendario.Applications.Common.Omp.Interface;

    /// <summary>
    /// Implements a Temperature Control service whose operations all throw
    /// exceptions.
    /// </summary>
    public sealed class UnAvailableTemperatureControl : ITemperatureControl
    {
        private const string TemperatureControlNotAvailableMessage = "Temperature control is not available.";

        /// <summary>
        /// Creates static instance of unavailable temperature control
        /// </summary>
        public static ITemperatureControl Instance { get; } = new UnAvailableTemperatureControl();

        /// <summary>
        /// Gets the refrigerant level.
        /// </summary>
        /// <param name="levelIndicator">The level indicator.</param>
        /// <returns>
        /// The refrigerant level.
        /// </returns>
        /// <exception cref="TemperatureControlException">
        /// This implementation always throws an exception.
        /// </exception>
        public double GetRefrigerantLevel(RefrigerantLevels levelIndicator)
        {
            // Every query throws, because no refrigerant level can be reported when no hardware is
            // fitted.
            throw new TemperatureControlException(TemperatureControlNotAvailableMessage);
        }

        /// <summary>
        /// Determines whether the system is at nitrogen temperature.
        /// </summary>
        /// <returns>
        /// True if the system is at nitrogen temperature
        /// </returns>
        /// <exception cref="TemperatureControlException">
        /// This implementation always throws an exception.
        /// </exception>
        public bool IsSystemAtNitrogenTemperature()
        {
            // Throws rather than returning false, so that callers cannot mistake a missing
            // controller for a warm system.
            throw new TemperatureControlException(TemperatureControlNotAvailableMessage);
        }

        /// <summary>
        /// Determines whether the specific dewar is present.
        /// </summary>
        ///
        /// <param name="dewarId">The specific dewar to check.</param>
        /// <returns>true if the dewar is present</returns>
        /// <exception cref="TemperatureControlException">
        /// This implementation always throws an exception.
        /// </exception>
        public bool IsDewarPresent(DewarId dewarId)
        {
            // Throws rather than returning false, so a missing controller is not read as a missing
            // dewar.
            throw new TemperatureControlException(TemperatureControlNotAvailableMessage);
        }

        /// <summary>
        /// Gets a value indicating whether this instance is available.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is available; otherwise, <c>false</c>.
        /// </value>
        public bool IsAvailable => false;

        /// <summary>
        /// Gets the fill dewars.
        /// </summary>
        /// <value>
        /// The fill dewars.
        /// </value>
        /// <exception cref="TemperatureControlException">
        /// This implementation always throws an exception.
        /// </exception>
        public IFillDewars FillDewars
        {
            get
            {
                // Only IsAvailable answers without throwing; callers should test it before reading
                // any other member.
                throw new TemperatureControlException(TemperatureControlNotAvailableMessage);
            }
        }

        /// <summary>
        /// Private constructor keeps Instance as the only object.
        /// </summary>
        private UnAvailableTemperatureControl()
        {
        }
    }
}
