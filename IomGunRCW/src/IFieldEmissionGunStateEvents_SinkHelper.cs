/*
 * Receives the gun state callbacks from a COM connection point and forwards them to .NET
 * delegates. The provider creates one sink per handler and sets only one of the two delegate
 * fields, so each sink forwards just one event. The provider keeps the Advise cookie in m_dwCookie
 * to detach the sink later.
 */
using System.Runtime.InteropServices;

namespace IomGunRCW;

[TypeLibType(TypeLibTypeFlags.FHidden)]
[ClassInterface(ClassInterfaceType.None)]
public sealed class IFieldEmissionGunStateEvents_SinkHelper : IFieldEmissionGunStateEvents
{
    public IFieldEmissionGunStateEvents_StateChangedEventHandler m_StateChangedDelegate;

    public IFieldEmissionGunStateEvents_RemainingRampingTimeChangedEventHandler m_RemainingRampingTimeChangedDelegate;

    /// <summary>
    /// Cookie from Advise; Unadvise with it detaches only this sink.
    /// </summary>
    public int m_dwCookie;

    public void StateChanged(enFieldEmissionGunState state)
    {
        if (m_StateChangedDelegate != null)
        {
            m_StateChangedDelegate(state);
        }
    }

    /// <summary>
    /// A null delegate, as on a sink created for StateChanged, makes this callback a no-op.
    /// </summary>
    public void RemainingRampingTimeChanged(int remainingTime)
    {
        if (m_RemainingRampingTimeChangedDelegate != null)
        {
            m_RemainingRampingTimeChangedDelegate(remainingTime);
        }
    }

    internal IFieldEmissionGunStateEvents_SinkHelper()
    {
        m_dwCookie = 0;
        m_StateChangedDelegate = null;
        m_RemainingRampingTimeChangedDelegate = null;
    }
}
