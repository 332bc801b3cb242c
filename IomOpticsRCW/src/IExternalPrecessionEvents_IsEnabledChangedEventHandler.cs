/*
 * Declares the managed delegate type whose signature matches the IsEnabledChanged callback.
 */
namespace IomOpticsRCW {
using System.Runtime.InteropServices;

[ComVisible(false)]
public delegate void IExternalPrecessionEvents_IsEnabledChangedEventHandler([In]bool val);

}
