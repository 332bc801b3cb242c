/*
 * Declares the managed handler type for this interface's CurrentProgressDescriptionChanged
 * callback, which receives a string.
 */
namespace IomSampleLoaderRCW {
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IControlActionEvents_CurrentProgressDescriptionChangedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string desc);
}
