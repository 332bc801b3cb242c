/*
 * A COM sink for the five cryo-cycle action callbacks; each callback forwards its argument to the
 * matching delegate field and does nothing if that field is null. The provider's add methods fill
 * only one of these fields per sink, so any other callback that reaches the same sink is ignored.
 */
using System;
using System.Runtime.InteropServices;

using COMTypes = System.Runtime.InteropServices.ComTypes;

namespace IomTemperatureCompartmentRCW
{
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  [ClassInterface(ClassInterfaceType.None)]
  public sealed class ICryoCycleActionEvents_SinkHelper : ICryoCycleActionEvents
  {
    /// <summary>
    /// Each delegate field is filled only by the provider's add method for its own event; the
    /// others stay null.
    /// </summary>
    public ICryoCycleActionEvents_ActionCompletedEventHandler m_ActionCompletedDelegate;
    public ICryoCycleActionEvents_ActionPhaseChangedEventHandler m_ActionPhaseChangedDelegate;
    public ICryoCycleActionEvents_CurrentProgressDescriptionChangedEventHandler m_CurrentProgressDescriptionChangedDelegate;
    public ICryoCycleActionEvents_EstimatedRemainingTimeReestimatedEventHandler m_EstimatedRemainingTimeReestimatedDelegate;
    public ICryoCycleActionEvents_AvailabilityChangedEventHandler m_AvailabilityChangedDelegate;
    /// <summary>
    /// The cookie from Advise; Unadvise needs it to detach this sink.
    /// </summary>
    public Int32 m_dwCookie;

    public void ActionCompleted(ActionResultInfo Info)
    {
      // With no handler stored, the call is dropped.
      if (m_ActionCompletedDelegate != null) m_ActionCompletedDelegate(Info);
    }

    public void ActionPhaseChanged(CurrentPhaseInfo Info)
    {
      if (m_ActionPhaseChangedDelegate != null) m_ActionPhaseChangedDelegate(Info);
    }

    /// <summary>
    /// The description string is passed on unchanged.
    /// </summary>
    public void CurrentProgressDescriptionChanged(String CurrentProgressDescription)
    {
      if (m_CurrentProgressDescriptionChangedDelegate != null) m_CurrentProgressDescriptionChangedDelegate(CurrentProgressDescription);
    }

    /// <summary>
    /// The remaining time is a count of seconds, as the parameter name states, and is passed on
    /// unchanged.
    /// </summary>
    public void EstimatedRemainingTimeReestimated(Int32 EstimatedRemainingTimeInSeconds)
    {
      if (m_EstimatedRemainingTimeReestimatedDelegate != null) m_EstimatedRemainingTimeReestimatedDelegate(EstimatedRemainingTimeInSeconds);
    }

    public void AvailabilityChanged(AvailabilityStatusInfo Info)
    {
      if (m_AvailabilityChangedDelegate != null) m_AvailabilityChangedDelegate(Info);
    }

    /// <summary>
    /// Internal constructor that starts with every delegate field null and the cookie at 0.
    /// </summary>
    internal ICryoCycleActionEvents_SinkHelper()
    {
      m_dwCookie = 0;
      m_ActionCompletedDelegate = null;
      m_ActionPhaseChangedDelegate = null;
      m_CurrentProgressDescriptionChangedDelegate = null;
      m_EstimatedRemainingTimeReestimatedDelegate = null;
      m_AvailabilityChangedDelegate = null;
    }
  }
}
