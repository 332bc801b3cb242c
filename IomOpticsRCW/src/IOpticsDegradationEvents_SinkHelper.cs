/*
 * Acts as the COM-callable sink for IOpticsDegradationEvents: the source calls
 * DegradationStateChanged with a tag_OpticsStateInformation value or RecoveryFinished with a
 * success flag, and each call is forwarded to the delegate the event provider stored, or dropped
 * while that delegate is null.
 */
namespace IomOpticsRCW {
using System.Runtime.InteropServices;

/// <summary>
/// Without a class interface, COM sees only the implemented event interface, and FHidden hides the
/// type in type library browsers.
/// </summary>
[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class IOpticsDegradationEvents_SinkHelper : IOpticsDegradationEvents
{
	public IOpticsDegradationEvents_DegradationStateChangedEventHandler m_DegradationStateChangedDelegate;
	public IOpticsDegradationEvents_RecoveryFinishedEventHandler m_RecoveryFinishedDelegate;
	public int m_dwCookie;

	public void DegradationStateChanged(tag_OpticsStateInformation stateInformation)
	{
		if (this.m_DegradationStateChangedDelegate != null)
		{
			this.m_DegradationStateChangedDelegate(stateInformation);
		}
	}

	public void RecoveryFinished(bool restoreSucceeded)
	{
		if (this.m_RecoveryFinishedDelegate != null)
		{
			this.m_RecoveryFinishedDelegate(restoreSucceeded);
		}
	}

	/// <summary>
	/// The provider fills in the cookie after Advise and sets one delegate; everything starts empty
	/// here.
	/// </summary>
	internal IOpticsDegradationEvents_SinkHelper()
	{
		this.m_dwCookie = 0;
		this.m_DegradationStateChangedDelegate = null;
		this.m_RecoveryFinishedDelegate = null;
	}
}
}
