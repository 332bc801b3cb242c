/*
 * Receives OnResolutionChanged calls from a COM connection point and forwards width, height and
 * bytesPerSample to the single delegate stored in this sink, doing nothing while that delegate is
 * null.
 */
namespace Rendario.XT.Instrument.gen
{
    #region Imports

    using System.Runtime.InteropServices;

    #endregion

    
    [ TypeLibType(TypeLibTypeFlags.FHidden),
      ClassInterface(ClassInterfaceType.None)
    ]
    public sealed class IExternalModeSettingsEvents_SinkHelper : IExternalModeSettingsEvents
    {
        public IExternalModeSettingsEvents_OnResolutionChangedEventHandler m_OnResolutionChangedDelegate;
        /// <summary>
        /// Connection cookie from Advise, kept so the sink can later be passed to Unadvise; zero
        /// until assigned.
        /// </summary>
        public int m_dwCookie;

        #region IExternalModeSettingsEvents Members

        public void OnResolutionChanged(int width, int height, int bytesPerSample)
        {
            if (this.m_OnResolutionChangedDelegate != null)
                this.m_OnResolutionChangedDelegate(width, height, bytesPerSample);
        }

        internal IExternalModeSettingsEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnResolutionChangedDelegate = null;
        }
        #endregion
    }
}
