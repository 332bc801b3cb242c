/*
 * Receives calls from the COM event source for an eight-method event interface and forwards each
 * call to the matching delegate field, doing nothing when that field is null. The event provider
 * creates one helper per attached handler, sets a single delegate field and the cookie, and
 * advises the helper on its connection point.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
  /// <summary>
  ///A sink helper class that implements IMultiGisGasEvents
  /// </summary>
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
  public sealed class IMultiGisGasEvents_SinkHelper : IMultiGisGasEvents
  {
    // This is the delegate that gets invoked when this sink gets called.
    public IMultiGisGasEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
    /// <summary>
    /// These fields are public so the provider can set and compare them. The provider fills one
    /// field per helper, so the other seven stay null for that helper.
    /// </summary>
    public IMultiGisGasEvents_OnActualTemperatureChangedEventHandler m_OnActualTemperatureChangedDelegate;
    public IMultiGisGasEvents_OnTargetTemperatureChangedEventHandler m_OnTargetTemperatureChangedDelegate;
    public IMultiGisGasEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
    public IMultiGisGasEvents_OnDutyCycleChangedEventHandler m_OnDutyCycleChangedDelegate;
    public IMultiGisGasEvents_OnMaxTemperatureFromLimitChangedEventHandler m_OnMaxTemperatureFromLimitChangedDelegate;
    public IMultiGisGasEvents_OnPurgeAllowedChangedEventHandler m_OnPurgeAllowedChangedDelegate;
    public IMultiGisGasEvents_OnDutyCycleLimitChangedEventHandler m_OnDutyCycleLimitChangedDelegate;

    /// <summary>
    /// Cookie returned by Advise, which the provider passes to Unadvise. It stays zero until Advise
    /// returns.
    /// </summary>
    public int m_dwCookie;

    /// <remarks>
    ///Invokes the delegate.
    /// </remarks>
    public void OnStateChanged(MultiGisGasState state)
    {
      // The null check turns two kinds of call into no-ops: calls for events this helper was not
      // created for, and calls that arrive before the provider stores the delegate.
      if (m_OnStateChangedDelegate != null)
      {
        m_OnStateChangedDelegate(state);
      }
    }

    /// <remarks>
    ///Invokes the delegate.
    /// </remarks>
    public void OnActualTemperatureChanged(double value)
    {
      // Same null-checked forwarding. The double value is passed through unchanged.
      if (m_OnActualTemperatureChangedDelegate != null)
      {
        m_OnActualTemperatureChangedDelegate(value);
      }
    }

    /// <remarks>
    ///Invokes the delegate.
    /// </remarks>
    public void OnTargetTemperatureChanged(double value)
    {
      if (m_OnTargetTemperatureChangedDelegate != null)
      {
        m_OnTargetTemperatureChangedDelegate(value);
      }
    }

    /// <remarks>
    ///Invokes the delegate.
    /// </remarks>
    public void OnControllableChanged(bool value)
    {
      // The bool value is forwarded exactly as received.
      if (m_OnControllableChangedDelegate != null)
      {
        m_OnControllableChangedDelegate(value);
      }
    }

    /// <remarks>
    ///Invokes the delegate.
    /// </remarks>
    public void OnDutyCycleChanged(double value)
    {
      if (m_OnDutyCycleChangedDelegate != null)
      {
        m_OnDutyCycleChangedDelegate(value);
      }
    }

    /// <remarks>
    ///Invokes the delegate.
    /// </remarks>
    public void OnMaxTemperatureFromLimitChanged(double value)
    {
      if (m_OnMaxTemperatureFromLimitChangedDelegate != null)
      {
        m_OnMaxTemperatureFromLimitChangedDelegate(value);
      }
    }

    /// <remarks>
    ///Invokes the delegate.
    /// </remarks>
    public void OnPurgeAllowedChanged(bool value)
    {
      if (m_OnPurgeAllowedChangedDelegate != null)
      {
        m_OnPurgeAllowedChangedDelegate(value);
      }
    }

    /// <remarks>
    ///Invokes the delegate.
    /// </remarks>
    public void OnDutyCycleLimitChanged(double value)
    {
      if (m_OnDutyCycleLimitChangedDelegate != null)
      {
        m_OnDutyCycleLimitChangedDelegate(value);
      }
    }

    /// <summary>
    /// Internal, so only code in this assembly creates helpers. The explicit assignments set the
    /// same values as the field defaults.
    /// </summary>
    internal IMultiGisGasEvents_SinkHelper()
    {
      m_dwCookie = 0;
      m_OnStateChangedDelegate = null;
      m_OnActualTemperatureChangedDelegate = null;
      m_OnTargetTemperatureChangedDelegate = null;
      m_OnControllableChangedDelegate = null;
      m_OnDutyCycleChangedDelegate = null;
      m_OnMaxTemperatureFromLimitChangedDelegate = null;
      m_OnPurgeAllowedChangedDelegate = null;
      m_OnDutyCycleLimitChangedDelegate = null;
    }
  }
}
