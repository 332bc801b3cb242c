/*
 * Access kinds; ReadWrite (3) equals Read | Write by value although the enum has no [Flags], and
 * Undefined is -1, whose set bits make HasFlag report true for any member.
 */
namespace Rendario.XT.Common.gen
{
	public enum enAccessType
	{
		enAccessTypeUndefined = -1,
		enAccessTypeRead = 1,
		enAccessTypeWrite = 2,
		enAccessTypeReadWrite = 3
	}
}
