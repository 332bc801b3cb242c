/*
 * A COM sink for the dewar callbacks that forwards RemainingTimeReestimated and
 * DewarLevelStatusChanged to separate delegate fields. A callback whose delegate field is null is
 * ignored, so a sink with only one field set reacts to that event alone.
 */
using System;
using System.Runtime.InteropServices;

using COMTypes = System.Runtime.InteropServices.ComTypes;

namespace IomTemperatureCompartmentRCW
{
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  [ClassInterface(ClassInterfaceType.None)]
  public sealed class IDewarEvents_SinkHelper : IDewarEvents
  {
    /// <summary>
    /// Each field is independent; a sink can have either field, both, or neither set.
    /// </summary>
    public IDewarEvents_RemainingTimeReestimatedEventHandler m_RemainingTimeReestimatedDelegate;
    public IDewarEvents_DewarLevelStatusChangedEventHandler m_DewarLevelStatusChangedDelegate;
    /// <summary>
    /// Stores the Advise cookie for this sink; it starts at 0.
    /// </summary>
    public Int32 m_dwCookie;

    public void RemainingTimeReestimated(Int32 RemainingTimeInSeconds)
    {
      // The remaining time, in seconds according to the parameter name, is forwarded unchanged.
      if (m_RemainingTimeReestimatedDelegate != null) m_RemainingTimeReestimatedDelegate(RemainingTimeInSeconds);
    }

    public void DewarLevelStatusChanged(enDewarLevelStatus DewarLevelStatus)
    {
      if (m_DewarLevelStatusChangedDelegate != null) m_DewarLevelStatusChangedDelegate(DewarLevelStatus);
    }

    /// <summary>
    /// Internal, so instances are created only inside this assembly, starting with both delegates
    /// null.
    /// </summary>
    internal IDewarEvents_SinkHelper()
    {
      m_dwCookie = 0;
      m_RemainingTimeReestimatedDelegate = null;
      m_DewarLevelStatusChangedDelegate = null;
    }
  }
}
