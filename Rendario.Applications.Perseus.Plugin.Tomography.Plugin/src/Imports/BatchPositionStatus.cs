/*
 * Lifecycle states of a batch position, with zero meaning not specified.
 */
namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Imports
{
	public enum BatchPositionStatus
	{
		NotSpecified = 0,
		Initialized = 1,
		Refined = 2,
		Failed = 3,
		Acquired = 4
	}
}
