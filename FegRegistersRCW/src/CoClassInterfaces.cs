/*
 * Makes new FegReg() create a FegRegClass exposing IFegReg and its events.
 */
using System;
using System.Runtime.InteropServices;

namespace FegRegistersRCW
{
	[ComImport, Guid("39E19090-DD58-510D-A29D-D90099715E8E"), CoClass(typeof(FegRegClass))]
	public interface FegReg : IFegReg, IFegRegEvents_Event
	{
	}
}
