/*
 * Declares the managed handler type for CurrentProgressDescriptionChanged, which receives the text
 * as a string.
 */
namespace IomSampleLoaderRCW {
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void IControlActionBaseEvents_CurrentProgressDescriptionChangedEventHandler([In, MarshalAs(UnmanagedType.BStr)] string desc);
}
