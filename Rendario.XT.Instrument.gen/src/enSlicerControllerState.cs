/*
 * Slicer controller states 0 to 3, from uninitialized through error.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enSlicerControllerState
	{
		SlicerControllerState_Uninitialized = 0,
		SlicerControllerState_Ready = 1,
		SlicerControllerState_Moving = 2,
		SlicerControllerState_Error = 3
	}
}
