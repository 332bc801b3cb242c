/*
 * Receives event callbacks for a float control item and forwards each one to the delegate field of
 * the same name, on the calling thread. A call whose delegate is still null returns without
 * effect, so one sink can serve a single event while the others stay unset. The fields are public
 * so that the code creating the sink can attach delegates and store m_dwCookie after construction.
 */
namespace Rendario.XT.Instrument.gen
{
	using System.Runtime.InteropServices;

	/// Helper class implements _IDispEvent interface and converts IDispatch::Invoke calls to events
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IControlItemFloatEvents_SinkHelper : Rendario.XT.Common.gen.IControlItemFloatEvents
	{

		/// <summary>
		/// Each delegate field backs one interface method below, and leaving a field null turns
		/// that method into a no-op.
		/// </summary>
		public IControlItemFloatEvents_OnFinishedEventHandler m_OnFinishedDelegate;
		public IControlItemFloatEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
		public IControlItemFloatEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;
		public IControlItemFloatEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
		public IControlItemFloatEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;
		public IControlItemFloatEvents_OnMeasuredValueChangedEventHandler m_OnMeasuredValueChangedDelegate;
		public IControlItemFloatEvents_OnLogicalLimitsChangedEventHandler m_OnLogicalLimitsChangedDelegate;
		public IControlItemFloatEvents__OnHysteresisChangedEventHandler m__OnHysteresisChangedDelegate;
		public IControlItemFloatEvents_OnErrorEventHandler m_OnErrorDelegate;
		public IControlItemFloatEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;
		public IControlItemFloatEvents__OnSensitivityChangedEventHandler m__OnSensitivityChangedDelegate;
		/// <summary>
		/// Holds the connection cookie received when the sink is advised. It stays 0 until
		/// assigned, and it is the value needed to unadvise this particular sink.
		/// </summary>
		public int m_dwCookie;

		public void OnFinished()
		{
			if (null != m_OnFinishedDelegate) { m_OnFinishedDelegate(); return; }
		}
		public void OnControllableChanged(bool Controllable)
		{
			if (null != m_OnControllableChangedDelegate) { m_OnControllableChangedDelegate(Controllable); return; }
		}
		public void OnAbortableChanged(bool Abortable)
		{
			if (null != m_OnAbortableChangedDelegate) { m_OnAbortableChangedDelegate(Abortable); return; }
		}
		public void OnValueChanged(double Value)
		{
			if (null != m_OnValueChangedDelegate) { m_OnValueChangedDelegate(Value); return; }
		}
		public void OnTargetValueChanged(double pValue)
		{
			if (null != m_OnTargetValueChangedDelegate) { m_OnTargetValueChangedDelegate(pValue); return; }
		}
		public void OnMeasuredValueChanged(double Value)
		{
			if (null != m_OnMeasuredValueChangedDelegate) { m_OnMeasuredValueChangedDelegate(Value); return; }
		}
		public void OnLogicalLimitsChanged(double Minimum, double Maximum)
		{
			// Both limits are passed through unchanged in one call, and their order is not checked
			// here.
			if (null != m_OnLogicalLimitsChangedDelegate) { m_OnLogicalLimitsChangedDelegate(Minimum, Maximum); return; }
		}
		public void _OnHysteresisChanged(double Value)
		{
			if (null != m__OnHysteresisChangedDelegate) { m__OnHysteresisChangedDelegate(Value); return; }
		}
		public void OnError(int Error)
		{
			if (null != m_OnErrorDelegate) { m_OnErrorDelegate(Error); return; }
		}
		public void _OnSynchronizedChanged(bool Synchronized)
		{
			if (null != m__OnSynchronizedChangedDelegate) { m__OnSynchronizedChangedDelegate(Synchronized); return; }
		}
		public void _OnSensitivityChanged(double Value)
		{
			if (null != m__OnSensitivityChangedDelegate) { m__OnSensitivityChangedDelegate(Value); return; }
		}

		/// <summary>
		/// The constructor is internal, so only code in this assembly can create sinks. It starts
		/// each sink with no delegates and a zero cookie.
		/// </summary>
		internal IControlItemFloatEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnFinishedDelegate = null;
			m_OnControllableChangedDelegate = null;
			m_OnAbortableChangedDelegate = null;
			m_OnValueChangedDelegate = null;
			m_OnTargetValueChangedDelegate = null;
			m_OnMeasuredValueChangedDelegate = null;
			m_OnLogicalLimitsChangedDelegate = null;
			m__OnHysteresisChangedDelegate = null;
			m_OnErrorDelegate = null;
			m__OnSynchronizedChangedDelegate = null;
			m__OnSensitivityChangedDelegate = null;
		}
	}
}
