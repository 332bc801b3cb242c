/*
 * Same values as enAccessType, so a cast between the two keeps the matching member.
 */
namespace Rendario.XT.Common.gen
{
	public enum enRendarioAccessType
	{
		enUndefined = -1,
		enRead = 1,
		enWrite = 2,
		enReadWrite = 3
	}
}
