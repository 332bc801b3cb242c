/*
 * Sink for the sample-control events: COM calls one of its four methods and the call is forwarded
 * to the matching delegate field, or ignored when that field is null. It also carries an integer
 * cookie, zero after construction.
 */
namespace Rendario.XT.Instrument.gen
{
	/// <summary>
	/// ClassInterfaceType.None keeps COM to the implemented event interface only; FHidden hides the
	/// type in the type library.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None), System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	public sealed class ISampleControl2Events_SinkHelper : Rendario.XT.Instrument.gen.ISampleControl2Events
	{
		public Rendario.XT.Instrument.gen.ISampleControl2Events_AvailableSamplesChangedEventHandler m_AvailableSamplesChangedDelegate;
		public Rendario.XT.Instrument.gen.ISampleControl2Events_ActiveSampleChangedEventHandler m_ActiveSampleChangedDelegate;
		public Rendario.XT.Instrument.gen.ISampleControl2Events_AllowedSamplesChangedEventHandler m_AllowedSamplesChangedDelegate;
		public Rendario.XT.Instrument.gen.ISampleControl2Events_AllowedPositionsChangedEventHandler m_AllowedPositionsChangedDelegate;
		public int m_dwCookie;
		/// <summary>
		/// The array reference is handed to the handler as received, without copying.
		/// </summary>
		public void AvailableSamplesChanged(string[] samples)
		{
			if (this.m_AvailableSamplesChangedDelegate != null)
			{
				this.m_AvailableSamplesChangedDelegate(samples);
			}
		}
		public void ActiveSampleChanged(string sample)
		{
			if (this.m_ActiveSampleChangedDelegate != null)
			{
				this.m_ActiveSampleChangedDelegate(sample);
			}
		}
		public void AllowedSamplesChanged(string[] allowedSamples)
		{
			if (this.m_AllowedSamplesChangedDelegate != null)
			{
				this.m_AllowedSamplesChangedDelegate(allowedSamples);
			}
		}
		public void AllowedPositionsChanged()
		{
			if (this.m_AllowedPositionsChangedDelegate != null)
			{
				this.m_AllowedPositionsChangedDelegate();
			}
		}
		/// <summary>
		/// Internal, so only code in this assembly creates instances; every delegate starts null,
		/// so all four methods do nothing until one is assigned.
		/// </summary>
		internal ISampleControl2Events_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_AvailableSamplesChangedDelegate = null;
			this.m_ActiveSampleChangedDelegate = null;
			this.m_AllowedSamplesChangedDelegate = null;
			this.m_AllowedPositionsChangedDelegate = null;
		}
	}
}
