/*
 * Gives the aperture mechanism class the four events of IApertureMechanismEvents_Event as public
 * virtual members; extern leaves their add and remove bodies to the runtime rather than to C#.
 */
using System;
using System.Runtime.InteropServices;

namespace IomApertureMechanismRCW
{
	public partial class CoApertureMechanismClass
	{
		public virtual extern event IApertureMechanismEvents_StateChangedEventHandler StateChanged;
		public virtual extern event IApertureMechanismEvents_SelectedApertureChangedEventHandler SelectedApertureChanged;
		public virtual extern event IApertureMechanismEvents_RestrictionsChangedEventHandler RestrictionsChanged;
		public virtual extern event IApertureMechanismEvents_DataUpdatedEventHandler DataUpdated;
	}
}
