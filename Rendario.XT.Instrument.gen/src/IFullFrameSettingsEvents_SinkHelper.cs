/*
 * Wraps a .NET handler so that the COM OnResolutionChanged callback, with its width, height and
 * depth, reaches it unchanged.
 */
namespace Rendario.XT.Instrument.gen {
	[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IFullFrameSettingsEvents_SinkHelper : IFullFrameSettingsEvents {
		
		public IFullFrameSettingsEvents_OnResolutionChangedEventHandler m_OnResolutionChangedDelegate;
		
		/// <summary>
		/// Passes the three integers through exactly as received, and ignores the call if no
		/// handler is set.
		/// </summary>
		public void OnResolutionChanged(int Width, int Height, int Depth) {
			if ((this.m_OnResolutionChangedDelegate != null)) {
				this.m_OnResolutionChangedDelegate(Width, Height, Depth);
				return;
			}
		}
		
		/// <summary>
		/// Holds the cookie that Advise returns; it starts at zero.
		/// </summary>
		public int m_dwCookie;
		internal IFullFrameSettingsEvents_SinkHelper() {
			this.m_dwCookie = 0;
			this.m_OnResolutionChangedDelegate = null;
		}
	}
}
