using System;
using System.Runtime.InteropServices;

namespace IOMPrototypeRCW
{
	internal sealed partial class _IFieldEmissionSourcePrototypeEvents_EventProvider
	{
		event _IFieldEmissionSourcePrototypeEvents_BeginMaximizeGunlensIntensityEventHandler _IFieldEmissionSourcePrototypeEvents_Event.BeginMaximizeGunlensIntensity
		{
			add { add_BeginMaximizeGunlensIntensity(value); }
			remove { remove_BeginMaximizeGunlensIntensity(value); }
		}

		event _IFieldEmissionSourcePrototypeEvents_MaximizeGunlensIntensityCompletedEventHandler _IFieldEmissionSourcePrototypeEvents_Event.MaximizeGunlensIntensityCompleted
		{
			add { add_MaximizeGunlensIntensityCompleted(value); }
			remove { remove_MaximizeGunlensIntensityCompleted(value); }
		}
	}
}
