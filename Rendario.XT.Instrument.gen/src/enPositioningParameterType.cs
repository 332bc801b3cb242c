/*
 * Parameter value types, numbered implicitly 0 to 5 in declared order.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enPositioningParameterType
	{
		enBoolean,
		enInteger,
		enFloat,
		enString,
		enAxesMask,
		enPosition
	}
}
