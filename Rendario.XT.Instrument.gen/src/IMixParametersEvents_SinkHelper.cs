namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// With no class interface, COM sees this object only through IMixParametersEvents. The hidden
    /// flag keeps it out of type-library browsers.
    /// </summary>
    [ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IMixParametersEvents_SinkHelper : IMixParametersEvents
    {
        
        public IMixParametersEvents_OnTypeChangedEventHandler m_OnTypeChangedDelegate;
        
        public IMixParametersEvents_OnSourcesChangedEventHandler m_OnSourcesChangedDelegate;
        
        public IMixParametersEvents_OnSourceRatioChangedEventHandler m_OnSourceRatioChangedDelegate;
        
        public IMixParametersEvents_OnSourceColorBlackChangedEventHandler m_OnSourceColorBlackChangedDelegate;
        
        public IMixParametersEvents_OnSourceColorWhiteChangedEventHandler m_OnSourceColorWhiteChangedDelegate;
        
        public IMixParametersEvents_OnSourceInvertedChangedEventHandler m_OnSourceInvertedChangedDelegate;
        
        /// <summary>
        /// Cookie returned by Advise for this sink. The provider passes it to Unadvise to end this
        /// sink's connection.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// A callback with no delegate stored is ignored. Because of this, one sink class can serve
        /// every event kind while carrying a delegate for only one of them.
        /// </summary>
        public void OnTypeChanged(enMixType a)
        {
            if ((this.m_OnTypeChangedDelegate != null))
            {
                this.m_OnTypeChangedDelegate(a);
            }
        }
        
        public void OnSourcesChanged(int a)
        {
            if ((this.m_OnSourcesChangedDelegate != null))
            {
                this.m_OnSourcesChangedDelegate(a);
            }
        }
        
        public void OnSourceRatioChanged(int a, double b)
        {
            if ((this.m_OnSourceRatioChangedDelegate != null))
            {
                this.m_OnSourceRatioChangedDelegate(a, b);
            }
        }
        
        public void OnSourceColorBlackChanged(int a, int b)
        {
            if ((this.m_OnSourceColorBlackChangedDelegate != null))
            {
                this.m_OnSourceColorBlackChangedDelegate(a, b);
            }
        }
        
        public void OnSourceColorWhiteChanged(int a, int b)
        {
            if ((this.m_OnSourceColorWhiteChangedDelegate != null))
            {
                this.m_OnSourceColorWhiteChangedDelegate(a, b);
            }
        }
        
        public void OnSourceInvertedChanged(int a, int b)
        {
            if ((this.m_OnSourceInvertedChangedDelegate != null))
            {
                this.m_OnSourceInvertedChangedDelegate(a, b);
            }
        }
        
        /// <summary>
        /// Internal, so only this assembly can create sinks. Every delegate starts null, which
        /// makes each callback a no-op until the provider sets one.
        /// </summary>
        internal IMixParametersEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnTypeChangedDelegate = null;
            this.m_OnSourcesChangedDelegate = null;
            this.m_OnSourceRatioChangedDelegate = null;
            this.m_OnSourceColorBlackChangedDelegate = null;
            this.m_OnSourceColorWhiteChangedDelegate = null;
            this.m_OnSourceInvertedChangedDelegate = null;
        }
    }
}
