/*
 * Receives COM calls for the consumable-list events and forwards each one to the handler stored in
 * the matching field, doing nothing when that field is null. The event provider creates one
 * instance per subscription, fills one delegate field plus the cookie returned by Advise, and
 * later uses the cookie to Unadvise it.
 */
namespace Rendario.XT.Instrument.gen
{
	/// <summary>
	/// ClassInterfaceType.None exposes only the implemented event interface to COM, and FHidden
	/// marks the type hidden in the type library.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IConsumableListEvents_SinkHelper : Rendario.XT.Instrument.gen.IConsumableListEvents
	{
		public Rendario.XT.Instrument.gen.IConsumableListEvents_OnConsumableListEntryAddedEventHandler m_OnConsumableListEntryAddedDelegate;
		public Rendario.XT.Instrument.gen.IConsumableListEvents_OnConsumableListEntryUpdatedEventHandler m_OnConsumableListEntryUpdatedDelegate;
		public Rendario.XT.Instrument.gen.IConsumableListEvents_OnConsumableListEntryRetractedEventHandler m_OnConsumableListEntryRetractedDelegate;
		public Rendario.XT.Instrument.gen.IConsumableListEvents_OnConsumableListEntryTickEventHandler m_OnConsumableListEntryTickDelegate;
		/// <summary>
		/// Advise cookie identifying this sink's registration; zero until the provider sets it.
		/// </summary>
		public int m_dwCookie;
		public void OnConsumableListEntryAdded(int entryID)
		{
			if (this.m_OnConsumableListEntryAddedDelegate != null)
			{
				this.m_OnConsumableListEntryAddedDelegate(entryID);
			}
		}
		public void OnConsumableListEntryUpdated(int entryID)
		{
			if (this.m_OnConsumableListEntryUpdatedDelegate != null)
			{
				this.m_OnConsumableListEntryUpdatedDelegate(entryID);
			}
		}
		public void OnConsumableListEntryRetracted(int entryID)
		{
			if (this.m_OnConsumableListEntryRetractedDelegate != null)
			{
				this.m_OnConsumableListEntryRetractedDelegate(entryID);
			}
		}
		public void OnConsumableListEntryTick(int remainingTime)
		{
			if (this.m_OnConsumableListEntryTickDelegate != null)
			{
				this.m_OnConsumableListEntryTickDelegate(remainingTime);
			}
		}
		/// <summary>
		/// Internal, so only this assembly can create sinks; all fields start empty until the
		/// provider fills them after Advise.
		/// </summary>
		internal IConsumableListEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_OnConsumableListEntryAddedDelegate = null;
			this.m_OnConsumableListEntryUpdatedDelegate = null;
			this.m_OnConsumableListEntryRetractedDelegate = null;
			this.m_OnConsumableListEntryTickDelegate = null;
		}
	}
}
