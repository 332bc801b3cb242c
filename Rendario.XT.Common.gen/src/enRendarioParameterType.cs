/*
 * Parameter kinds up to 6; Integer is implicitly 2, and values 1 to 5 match enParameterType.
 */
namespace Rendario.XT.Common.gen
{
	public enum enRendarioParameterType
	{
		enParameterUnknown = -1,
		enParameterBoolean = 1,
		enParameterInteger,
		enParameterFloat = 3,
		enParameterString = 4,
		enParameterAxesMask = 5,
		enParameter = 6
	}
}
