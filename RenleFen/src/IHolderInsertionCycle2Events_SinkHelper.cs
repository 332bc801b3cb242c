/*
 * Receives holder insertion cycle events from COM and forwards each to the .NET delegate stored
 * for it: state, remaining pump time in seconds, and insertion type.
 */
using System.Runtime.InteropServices;

namespace RenleFen
{
    // class SinkHelper
    // Sinks defined events

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IHolderInsertionCycle2Events_SinkHelper : IHolderInsertionCycle2Events
    {
        // event IHolderInsertionCycle2Events::StateChanged
        public IHolderInsertionCycle2Events_StateChangedEventHandler m_StateChangedDelegate;
        // event IHolderInsertionCycle2Events::RemainingPumpTimeChanged
        public IHolderInsertionCycle2Events_RemainingPumpTimeChangedEventHandler m_RemainingPumpTimeChangedDelegate;
        // event IHolderInsertionCycle2Events::InsertionTypeChanged
        public IHolderInsertionCycle2Events_InsertionTypeChangedEventHandler m_InsertionTypeChangedDelegate;
        /// <summary>
        /// Passes the state along only when a delegate is set; otherwise the call is dropped.
        /// </summary>
        public void StateChanged(enHolderInsertionState State)
        {
            if (m_StateChangedDelegate != null)
            {
                m_StateChangedDelegate(State);
            }
            return;
        }
        /// <summary>
        /// Passes the remaining time unchanged as an unsigned count of seconds.
        /// </summary>
        public void RemainingPumpTimeChanged(uint timeInSeconds)
        {
            if (m_RemainingPumpTimeChangedDelegate != null)
            {
                m_RemainingPumpTimeChangedDelegate(timeInSeconds);
            }
            return;
        }
        public void InsertionTypeChanged(enHolderInsertionType type)
        {
            if (m_InsertionTypeChangedDelegate != null)
            {
                m_InsertionTypeChangedDelegate(type);
            }
            return;
        }
        /// <summary>
        /// Internal, so only this assembly creates sinks; all three delegates start null, so every
        /// event is ignored until one is assigned.
        /// </summary>
        internal IHolderInsertionCycle2Events_SinkHelper()
        {
            m_dwCookie = 0;
            m_StateChangedDelegate = null;
            m_RemainingPumpTimeChangedDelegate = null;
            m_InsertionTypeChangedDelegate = null;
        }
        /// <summary>
        /// Public field set to 0 by the constructor and not read inside this class.
        /// </summary>
        public int m_dwCookie;
    }

}
