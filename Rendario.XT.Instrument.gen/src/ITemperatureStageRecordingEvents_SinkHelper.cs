/*
 * Receives the two temperature-stage recording notifications from a COM source and forwards each
 * one to its delegate, if that delegate is set.
 */
using System;
namespace Rendario.XT.Instrument.gen
{
	//====================================================================================================
	//
	//	Class ITemperatureStageRecordingEvents_SinkHelper.
	//
	//	Helper class used when sinking events from a connection point.
	//
	//====================================================================================================
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class ITemperatureStageRecordingEvents_SinkHelper : Rendario.XT.Instrument.gen.ITemperatureStageRecordingEvents
	{
		/// <summary>
		/// A null delegate means calls for that event are dropped.
		/// </summary>
		public Rendario.XT.Instrument.gen.ITemperatureStageRecordingEvents_OnTemperatureStageRecordingEventSamplesCountChangedEventHandler m_OnTemperatureStageRecordingEventSamplesCountChangedDelegate = null;
		public Rendario.XT.Instrument.gen.ITemperatureStageRecordingEvents_OnTemperatureStageRecordingEventDataLostEventHandler m_OnTemperatureStageRecordingEventDataLostDelegate = null;
		/// <summary>
		/// Starts at 0; nothing in this class sets or reads it.
		/// </summary>
		public int m_dwCookie = 0;
		/// <summary>
		/// Internal, so only code in this assembly can create the sink.
		/// </summary>
		internal ITemperatureStageRecordingEvents_SinkHelper()
		{
		}
		/// <summary>
		/// samples is passed on unchanged as an Int32; with no delegate attached, the call does
		/// nothing.
		/// </summary>
		public void OnTemperatureStageRecordingEventSamplesCountChanged(System.Int32 samples)
		{
			if (m_OnTemperatureStageRecordingEventSamplesCountChangedDelegate != null)
				m_OnTemperatureStageRecordingEventSamplesCountChangedDelegate((System.Int32)samples);
		}
		/// <summary>
		/// code reaches the delegate as received, with no check or mapping here.
		/// </summary>
		public void OnTemperatureStageRecordingEventDataLost(System.Int32 code)
		{
			if (m_OnTemperatureStageRecordingEventDataLostDelegate != null)
				m_OnTemperatureStageRecordingEventDataLostDelegate((System.Int32)code);
		}
	}
}
