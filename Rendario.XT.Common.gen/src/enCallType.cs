/*
 * Implicit values: 0 for synchronous and 1 for asynchronous.
 */
namespace Rendario.XT.Common.gen
{
	public enum enCallType
	{
		enCallTypeSynchronous,
		enCallTypeAsynchronous
	}
}
