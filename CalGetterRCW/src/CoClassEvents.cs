/*
 * Declares the two calibration events of CalibrationsClass as extern, so no accessor bodies are
 * written here.
 */
using System;
using System.Runtime.InteropServices;

namespace CalGetterRCW
{
	public partial class CalibrationsClass
	{
		public virtual extern event ICalibrationsEvents_OnCalibrationsUpdatedEventHandler OnCalibrationsUpdated;
		public virtual extern event ICalibrationsEvents_OnToolMatchFormEventHandler OnToolMatchForm;
	}
}
