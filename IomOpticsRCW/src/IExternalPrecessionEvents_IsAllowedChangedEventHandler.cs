/*
 * Declares the managed delegate type whose signature matches the IsAllowedChanged callback.
 */
namespace IomOpticsRCW {
using System.Runtime.InteropServices;

[ComVisible(false)]
public delegate void IExternalPrecessionEvents_IsAllowedChangedEventHandler([In]bool val);

}
