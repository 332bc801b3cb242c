namespace TemApp.OneOmp.Generic.Pillar
{
    using Rendario.Applications.Common.Omp.Interface;
    using Rendario.Applications.Common.Omp.Interface.Exceptions;
    using Rendario.Applications.Common.Omp.Interface.Types;

    /// <summary>
    /// the Unavailable Monochromator destination object. This object provides no
    /// functionality and exists so clients can always ask for a destination object.
    /// </summary>
    public sealed class UnAvailableMonochromator : IMonochromator, IMonochromatorEvents
    {
        /// <summary>
        /// Gets the singleton instance of unavailable monochromator.
        /// </summary>
        public static IMonochromator Instance { get; } = new UnAvailableMonochromator();

        /// <summary>
        /// Gets the monochromator events
        /// </summary>
        /// <value>
        /// The monochromator events
        /// </value>
        public IMonochromatorEvents Events => this;

        /// <summary>
        /// Gets the state.
        /// </summary>
        /// <value>
        /// The state.
        /// </value>
        /// <exception cref="MonochromatorException">
        /// This implementation always throws an exception.
        /// </exception>
        public MonochromatorState State
        {
            get
            {
                // State cannot be read; the class has no IsAvailable member, so callers must rely
                // on catching MonochromatorException.
                throw new MonochromatorException(MonochromatorNotAvailableMessage);
            }
        }

        /// <summary>
        /// Gets the monochromator shift offset along X.
        /// </summary>
        /// <value>
        /// The shift offset.
        /// </value>
        /// <exception cref="MonochromatorException">
        /// This implementation always throws an exception.
        /// </exception>
        public MonochromatorShiftOffset ShiftOffsetX
        {
            get
            {
                throw new MonochromatorException(MonochromatorNotAvailableMessage);
            }
        }

        /// <summary>
        /// Gets the monochromator shift offset along Y.
        /// </summary>
        /// <value>
        /// The shift offset.
        /// </value>
        /// <exception cref="MonochromatorException">
        /// This implementation always throws an exception.
        /// </exception>
        public MonochromatorShiftOffset ShiftOffsetY
        {
            get
            {
                throw new MonochromatorException(MonochromatorNotAvailableMessage);
            }
        }

        /// <summary>
        /// Gets the monochromator focus value.
        /// </summary>
        /// <value>
        /// The monochromator focus.
        /// </value>
        /// <exception cref="MonochromatorException">
        /// This implementation always throws an exception.
        /// </exception>
        public MonochromatorFocus Focus
        {
            get
            {
                throw new MonochromatorException(MonochromatorNotAvailableMessage);
            }
        }

        /// <summary>
        /// Declared after its uses, which is valid for a const.
        /// </summary>
        private const string MonochromatorNotAvailableMessage = "Monochromator is not available.";

        /// <summary>
        /// Private so that Instance remains the only object.
        /// </summary>
        private UnAvailableMonochromator()
        {
        }

        /// <summary>
        /// Sets the monochromator shift offset along x and y axis
        /// </summary>
        /// <param name="x">shift offset along x axis</param>
        /// <param name="y">shift offset along y axis</param>
        /// <exception cref="MonochromatorException">
        /// This implementation always throws an exception.
        /// </exception>
        public void SetUserShiftOffset(double x, double y)
        {
            // Setting values throws in the same way as reading them.
            throw new MonochromatorException(MonochromatorNotAvailableMessage);
        }

        /// <summary>
        /// Changes the monochromator focus value.
        /// </summary>
        /// <param name="value">monochromator focus value.</param>
        /// <exception cref="MonochromatorException">
        /// This implementation always throws an exception.
        /// </exception>
        public void SetUserFocus(double value)
        {
            throw new MonochromatorException(MonochromatorNotAvailableMessage);
        }

        /// <summary>
        /// Occurs when the monochromator state has changed
        /// </summary>
        public event System.Action<MonochromatorState> StateChanged = _ => { };
    }
}
