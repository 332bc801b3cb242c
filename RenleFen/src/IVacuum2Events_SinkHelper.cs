/*
 * A sink object advised on the vacuum COM connection point. It implements IVacuum2Events and
 * forwards each callback to the delegate field for that event. The event provider sets the cookie
 * and one delegate per instance, so calls for the other events hit a null delegate and are
 * dropped.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Permissions;

namespace RenleFen
{
[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class IVacuum2Events_SinkHelper : IVacuum2Events
{
        /// <summary>
        /// Only code in this assembly can create sinks; every field starts at zero or null until
        /// the provider fills it.
        /// </summary>
        internal IVacuum2Events_SinkHelper()
        {
            m_dwCookie = 0;
            m_StateChangedDelegate = null;
			m_ColumnValvesStateChangedDelegate = null;
			m_VacuumErrorOccurredDelegate = null;
       }

	public IVacuum2Events_StateChangedEventHandler m_StateChangedDelegate;
	public IVacuum2Events_ColumnValvesStateChangedEventHandler m_ColumnValvesStateChangedDelegate;
	public IVacuum2Events_VacuumErrorOccurredEventHandler m_VacuumErrorOccurredDelegate;
    /// <summary>
    /// Cookie returned by Advise, stored by the provider and passed back to Unadvise.
    /// </summary>
    public int m_dwCookie;





	
	public void StateChanged(enVacuumState newState)
	{
		if (m_StateChangedDelegate != null)
			m_StateChangedDelegate(newState); 
	}

	public void ColumnValvesStateChanged(enColumnValvesState newState)
	{
		if (m_ColumnValvesStateChangedDelegate != null)
			m_ColumnValvesStateChangedDelegate(newState); 
	}

	/// <summary>
	/// Both the error code and the information string go to the delegate as received.
	/// </summary>
	public void VacuumErrorOccurred(enVacuumErrorType code, string information)
	{
		if (m_VacuumErrorOccurredDelegate != null)
			m_VacuumErrorOccurredDelegate(code, information); 
	}
}
}
