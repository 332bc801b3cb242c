/*
 * Delegate with the same signature as OnHeaterProgressChanged, with an int progress value.
 */
using System;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[ComVisible(false)]
	public delegate void IGISPortEvents_OnHeaterProgressChangedEventHandler([In] int Progress);
}
