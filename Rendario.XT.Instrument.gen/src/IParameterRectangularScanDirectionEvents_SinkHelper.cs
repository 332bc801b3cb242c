/*
 * Serves as the COM sink for one advise of scan-direction value changes. It forwards the new enum
 * value to its delegate when one is set.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IParameterRectangularScanDirectionEvents_SinkHelper : IParameterRectangularScanDirectionEvents
    {
        /// <summary>
        /// This field stores the cookie from Advise so the provider can later unadvise exactly this
        /// helper.
        /// </summary>
        public int m_dwCookie;
        public IParameterRectangularScanDirectionEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;

        public void OnValueChanged(enParameterRectangularScanDirection newValue)
        {
            if (this.m_OnValueChangedDelegate != null)
            {
                this.m_OnValueChangedDelegate(newValue);
            }
        }

        internal IParameterRectangularScanDirectionEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnValueChangedDelegate = null;
        }
    }
}
