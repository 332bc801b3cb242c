/*
 * Lets a client write new CoApertureMechanism() to create CoApertureMechanismClass, and reach both
 * the mechanism's properties and its events through one reference.
 */
using System;
using System.Runtime.InteropServices;

namespace IomApertureMechanismRCW
{
	[ComImport, Guid("6835038C-5EE4-4E48-9AF1-6047726B4A27"), CoClass(typeof(CoApertureMechanismClass))]
	public interface CoApertureMechanism : global::IomApertureMechanismRCW.IApertureMechanism, global::IomApertureMechanismRCW.IApertureMechanismEvents_Event
	{
	}
}
