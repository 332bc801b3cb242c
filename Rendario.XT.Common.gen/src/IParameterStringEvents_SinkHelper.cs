/*
 * Sink for string-parameter COM events. OnValueChanged and OnAccessibleChanged each forward their
 * argument to the matching delegate field when that field is set, and otherwise return. m_dwCookie
 * starts at 0, and nothing in this class changes it.
 */
namespace Rendario.XT.Common.gen
{
	using System.Runtime.InteropServices;

	[TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
	public sealed class IParameterStringEvents_SinkHelper : IParameterStringEvents
	{
		public IParameterStringEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;

		public IParameterStringEvents_OnAccessibleChangedEventHandler m_OnAccessibleChangedDelegate;

		public int m_dwCookie;

		/// <summary>
		/// Value arrives as a COM BSTR and is marshaled to a .NET string.
		/// </summary>
		public void OnValueChanged([MarshalAs(UnmanagedType.BStr)] string Value)
		{
			if (this.m_OnValueChangedDelegate != null)
			{
				this.m_OnValueChangedDelegate(Value);
			}
		}

		public void OnAccessibleChanged(enAccessType Value)
		{
			if (this.m_OnAccessibleChangedDelegate != null)
			{
				this.m_OnAccessibleChangedDelegate(Value);
			}
		}

        internal IParameterStringEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnValueChangedDelegate = null;
            this.m_OnAccessibleChangedDelegate = null;
        }
	}
}
