/*
 * Implicit values 0 and 1, matching enCallType.
 */
namespace Rendario.XT.Common.gen
{
	public enum enRendarioCallType
	{
		enSynchronousCall,
		enAsynchronousCall
	}
}
