/*
 * Forwards the two parameterless normalization callbacks from the COM source to whichever delegate
 * the event provider set, and carries the cookie the provider needs for Unadvise.
 */
namespace IomOpticsRCW {
using System.Runtime.InteropServices;

[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class INormalizationEvents_SinkHelper : INormalizationEvents
{
	public INormalizationEvents_NormalizationStartedEventHandler m_NormalizationStartedDelegate;
	public INormalizationEvents_NormalizationFinishedEventHandler m_NormalizationFinishedDelegate;
	public int m_dwCookie;

	/// <summary>
	/// Called by the source; a null delegate means this sink serves the other event, so the call is
	/// dropped.
	/// </summary>
	public void NormalizationStarted()
	{
		if (this.m_NormalizationStartedDelegate != null)
		{
			this.m_NormalizationStartedDelegate();
		}
	}

	public void NormalizationFinished()
	{
		if (this.m_NormalizationFinishedDelegate != null)
		{
			this.m_NormalizationFinishedDelegate();
		}
	}

	internal INormalizationEvents_SinkHelper()
	{
		this.m_dwCookie = 0;
		this.m_NormalizationStartedDelegate = null;
		this.m_NormalizationFinishedDelegate = null;
	}
}
}
