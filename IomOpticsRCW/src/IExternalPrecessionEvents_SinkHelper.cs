/*
 * Implements IExternalPrecessionEvents so the COM source can call it, and forwards each call to
 * the delegate the event provider stored on it, doing nothing while that delegate is null; the
 * provider also keeps its Advise cookie here for Unadvise.
 */
namespace IomOpticsRCW {
using System.Runtime.InteropServices;

/// <summary>
/// With no class interface generated, COM reaches the sink only through the event interface it
/// implements; FHidden hides the type in type library browsers.
/// </summary>
[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class IExternalPrecessionEvents_SinkHelper : IExternalPrecessionEvents
{
	public IExternalPrecessionEvents_IsEnabledChangedEventHandler m_IsEnabledChangedDelegate;
	public IExternalPrecessionEvents_IsAllowedChangedEventHandler m_IsAllowedChangedDelegate;
	public int m_dwCookie;

	public void IsEnabledChanged(bool aIsEnabled)
	{
		if (this.m_IsEnabledChangedDelegate != null)
		{
			this.m_IsEnabledChangedDelegate(aIsEnabled);
		}
	}

	public void IsAllowedChanged(bool aIsAllowed)
	{
		if (this.m_IsAllowedChangedDelegate != null)
		{
			this.m_IsAllowedChangedDelegate(aIsAllowed);
		}
	}

	internal IExternalPrecessionEvents_SinkHelper()
	{
		this.m_dwCookie = 0;
		this.m_IsEnabledChangedDelegate = null;
		this.m_IsAllowedChangedDelegate = null;
	}
}
}
