/*
 * Forwards OnValueChanged calls from the COM source, with their enParameterCircularScanDirection
 * value, to the delegate the provider stored, or ignores them when none is set.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IParameterCircularScanDirectionEvents_SinkHelper : IParameterCircularScanDirectionEvents
    {
        // Methods
        public void OnValueChanged(enParameterCircularScanDirection value)
        {
            if (this.m_OnValueChangedDelegate != null)
            {
                this.m_OnValueChangedDelegate(value);
            }
        }

        internal IParameterCircularScanDirectionEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnValueChangedDelegate = null;
        }

        // Fields
        public IParameterCircularScanDirectionEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
        /// <summary>
        /// Holds the cookie from Advise, so the provider can Unadvise this exact sink.
        /// </summary>
        public int m_dwCookie;
    }


}
