/*
 * Receives the argument-less OnTiltXCorrectionParamsChanged call from a COM connection point.
 * ITiltXCorrectionEvents_EventProvider creates the sink, advises it, and stores the cookie and one
 * handler here, which its remove and Dispose paths use to Unadvise.
 */
namespace Rendario.XT.Instrument.gen
{
    #region Imports

    using System.Runtime.InteropServices;

    #endregion

    
    [ TypeLibType(TypeLibTypeFlags.FHidden),
      ClassInterface(ClassInterfaceType.None)
    ]
    public sealed class ITiltXCorrectionEvents_SinkHelper : ITiltXCorrectionEvents
    {
        public ITiltXCorrectionEvents_OnTiltXCorrectionParamsChangedEventHandler m_OnTiltXCorrectionParamsChangedDelegate;
        public int m_dwCookie;

        #region ITiltXCorrectionEvents Members

        public void OnTiltXCorrectionParamsChanged()
        {
            // With no handler set, the call is ignored.
            if (this.m_OnTiltXCorrectionParamsChangedDelegate != null)
                this.m_OnTiltXCorrectionParamsChangedDelegate();
        }

        internal ITiltXCorrectionEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnTiltXCorrectionParamsChangedDelegate = null;
        }
        #endregion
    }
}
