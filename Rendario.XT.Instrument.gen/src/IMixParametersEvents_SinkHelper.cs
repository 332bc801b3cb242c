/*
 * Receives calls on the IMixParametersEvents interface and forwards each one to the matching
 * delegate field, if that field is set. The cookie field travels with the helper, so it can be
 * paired with the connection it was advised on. The constructor starts every delegate as null and
 * the cookie as zero, so calls arrive as no-ops until a delegate is assigned.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// With ClassInterfaceType.None, no class interface is generated, so COM callers reach this
    /// object only through the interfaces it implements. FHidden marks the type as hidden in the
    /// type library.
    /// </summary>
    [ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IMixParametersEvents_SinkHelper : IMixParametersEvents
    {
        
        /// <summary>
        /// The delegate fields are public, so any code holding the helper can set them; a field
        /// left null makes its event a no-op.
        /// </summary>
        public IMixParametersEvents_OnTypeChangedEventHandler m_OnTypeChangedDelegate;
        
        public IMixParametersEvents_OnSourcesChangedEventHandler m_OnSourcesChangedDelegate;
        
        public IMixParametersEvents_OnSourceRatioChangedEventHandler m_OnSourceRatioChangedDelegate;
        
        public IMixParametersEvents_OnSourceColorBlackChangedEventHandler m_OnSourceColorBlackChangedDelegate;
        
        public IMixParametersEvents_OnSourceColorWhiteChangedEventHandler m_OnSourceColorWhiteChangedDelegate;
        
        public IMixParametersEvents_OnSourceInvertedChangedEventHandler m_OnSourceInvertedChangedDelegate;
        
        /// <summary>
        /// Stores the cookie from Advise; it stays 0 until something assigns it.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Checks the delegate for null before calling it, so an event arriving on a helper that
        /// never set this handler simply returns.
        /// </summary>
        public void OnTypeChanged(enMixType MixType)
        {
            if ((this.m_OnTypeChangedDelegate != null))
            {
                this.m_OnTypeChangedDelegate(MixType);
            }
        }
        
        public void OnSourcesChanged(int Sources)
        {
            if ((this.m_OnSourcesChangedDelegate != null))
            {
                this.m_OnSourcesChangedDelegate(Sources);
            }
        }
        
        /// <summary>
        /// Both the source index and the ratio are passed through to the delegate unchanged.
        /// </summary>
        public void OnSourceRatioChanged(int Source, double Ratio)
        {
            if ((this.m_OnSourceRatioChangedDelegate != null))
            {
                this.m_OnSourceRatioChangedDelegate(Source, Ratio);
            }
        }
        
        public void OnSourceColorBlackChanged(int Source, int ColorBlack)
        {
            if ((this.m_OnSourceColorBlackChangedDelegate != null))
            {
                this.m_OnSourceColorBlackChangedDelegate(Source, ColorBlack);
            }
        }
        
        public void OnSourceColorWhiteChanged(int Source, int ColorWhite)
        {
            if ((this.m_OnSourceColorWhiteChangedDelegate != null))
            {
                this.m_OnSourceColorWhiteChangedDelegate(Source, ColorWhite);
            }
        }
        
        public void OnSourceInvertedChanged(int Source, int Inverted)
        {
            if ((this.m_OnSourceInvertedChangedDelegate != null))
            {
                this.m_OnSourceInvertedChangedDelegate(Source, Inverted);
            }
        }
        
        /// <summary>
        /// Being internal, the constructor can be called only from this assembly.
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
