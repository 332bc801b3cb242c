/*
 * Table parameters have only an output-change event at 1 and no accessibility event at 10.
 */
namespace Rendario.XT.Common.gen
{

	public enum _enParameterTableEventIDs
	{
		event_OnParameterTableOutputValueChanged = 1
	}
}
