using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
  /// <summary>
  ///A sink helper class that implements IActiveStageEvents
  /// </summary>
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
  public sealed class IActiveStageEvents_SinkHelper : IActiveStageEvents
  {
    // This is the delegate that gets invoked when this sink gets called.
    public IActiveStageEvents_ActiveStageChangedEventHandler m_ActiveStageChangedDelegate;

    /// <summary>
    /// Holds the cookie from Advise so the sink can be disconnected; it stays 0 until that value is
    /// stored.
    /// </summary>
    public int m_dwCookie;

    /// <remarks>
    ///Invokes the delegate.
    /// </remarks>
    public void ActiveStageChanged(StageType type)
    {
      // A sink with no delegate assigned quietly ignores the notification.
      if (m_ActiveStageChangedDelegate != null)
      {
        m_ActiveStageChangedDelegate(type);
      }
    }

    /// <summary>
    /// All sinks are created inside this assembly; the cookie and the delegate are set afterwards
    /// by the provider.
    /// </summary>
    internal IActiveStageEvents_SinkHelper()
    {
      m_dwCookie = 0;
      m_ActiveStageChangedDelegate = null;
    }
  }
}
