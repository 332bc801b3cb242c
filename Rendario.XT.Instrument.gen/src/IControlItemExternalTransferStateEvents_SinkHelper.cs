/*
 * Receives COM event calls for one advised connection and forwards each call to a .NET delegate.
 * The advising code sets the cookie and one delegate field, and each callback method invokes its
 * field only when it is non-null, so calls for events with no handler are dropped.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace Rendario.XT.Instrument.gen
	{
	/// <summary>
	/// ClassInterfaceType.None keeps COM from generating a class interface, so the source reaches
	/// the object only through the events interface it implements. FHidden marks the type as hidden
	/// in the type library.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IControlItemExternalTransferStateEvents_SinkHelper : Rendario.XT.Instrument.gen.IControlItemExternalTransferStateEvents
		{
		/// <summary>
		/// Each delegate field stays null unless assigned from outside. A callback whose field is
		/// null returns without doing anything.
		/// </summary>
		public Rendario.XT.Instrument.gen.IControlItemExternalTransferStateEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
		public Rendario.XT.Instrument.gen.IControlItemExternalTransferStateEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;
		public Rendario.XT.Instrument.gen.IControlItemExternalTransferStateEvents_OnFinishedEventHandler m_OnFinishedDelegate;
		public Rendario.XT.Instrument.gen.IControlItemExternalTransferStateEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
		public Rendario.XT.Instrument.gen.IControlItemExternalTransferStateEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;
		public Rendario.XT.Instrument.gen.IControlItemExternalTransferStateEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;
		public Rendario.XT.Instrument.gen.IControlItemExternalTransferStateEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;
		public Rendario.XT.Instrument.gen.IControlItemExternalTransferStateEvents_OnErrorEventHandler m_OnErrorDelegate;
		public Rendario.XT.Instrument.gen.IControlItemExternalTransferStateEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;
		/// <summary>
		/// Cookie returned by Advise for this helper, kept so the same connection can later be
		/// ended with Unadvise. It stays 0 until set.
		/// </summary>
		public int m_dwCookie;
		public void OnValueChanged(Rendario.XT.Instrument.gen.enLoadlockExternalExchange Value_In)
			{
			if (m_OnValueChangedDelegate != null)
				m_OnValueChangedDelegate(Value_In);
			}
		public void OnTargetValueChanged(Rendario.XT.Instrument.gen.enLoadlockExternalExchange Value_In)
			{
			if (m_OnTargetValueChangedDelegate != null)
				m_OnTargetValueChangedDelegate(Value_In);
			}
		public void OnFinished()
			{
			if (m_OnFinishedDelegate != null)
				m_OnFinishedDelegate();
			}
		/// <summary>
		/// VariantBool marshals the COM VARIANT_BOOL argument into a .NET bool, so 0 arrives as
		/// false and VARIANT_TRUE as true.
		/// </summary>
		public void OnControllableChanged([MarshalAs(UnmanagedType.VariantBool)] bool Value_In)
			{
			if (m_OnControllableChangedDelegate != null)
				m_OnControllableChangedDelegate(Value_In);
			}
		public void OnAbortableChanged([MarshalAs(UnmanagedType.VariantBool)] bool Value_In)
			{
			if (m_OnAbortableChangedDelegate != null)
				m_OnAbortableChangedDelegate(Value_In);
			}
		public void OnStateAllowedChanged(Rendario.XT.Instrument.gen.enLoadlockExternalExchange Value_In)
			{
			if (m_OnStateAllowedChangedDelegate != null)
				m_OnStateAllowedChangedDelegate(Value_In);
			}
		public void OnStateDisallowedChanged(Rendario.XT.Instrument.gen.enLoadlockExternalExchange Value_In)
			{
			if (m_OnStateDisallowedChangedDelegate != null)
				m_OnStateDisallowedChangedDelegate(Value_In);
			}
		/// <summary>
		/// The error code is forwarded as the raw int received from the source, without any
		/// translation.
		/// </summary>
		public void OnError(int ErrorCode_In)
			{
			if (m_OnErrorDelegate != null)
				m_OnErrorDelegate(ErrorCode_In);
			}
		public void _OnSynchronizedChanged(int EntityID_In)
			{
			if (m__OnSynchronizedChangedDelegate != null)
				m__OnSynchronizedChangedDelegate(EntityID_In);
			}
		/// <summary>
		/// Being internal, only code in this assembly can create helpers. The assignments match the
		/// field defaults.
		/// </summary>
		internal IControlItemExternalTransferStateEvents_SinkHelper()
			{
			m_dwCookie = 0;
			m_OnValueChangedDelegate = null;
			m_OnTargetValueChangedDelegate = null;
			m_OnFinishedDelegate = null;
			m_OnControllableChangedDelegate = null;
			m_OnAbortableChangedDelegate = null;
			m_OnStateAllowedChangedDelegate = null;
			m_OnStateDisallowedChangedDelegate = null;
			m_OnErrorDelegate = null;
			m__OnSynchronizedChangedDelegate = null;
			}
		}
	}
