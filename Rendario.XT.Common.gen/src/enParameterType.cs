namespace Rendario.XT.Common.gen
{
	public enum enParameterType
	{
		/// <summary>
		/// GetType on the parameter classes returns these values. The implicit Integer value is 2.
		/// Table kinds run from 6 to 9 and do not match enRendarioParameterType at 6.
		/// </summary>
		enParameterTypeUnknown = -1,
		enParameterTypeBoolean = 1,
		enParameterTypeInteger,
		enParameterTypeFloat = 3,
		enParameterTypeString = 4,
		enParameterTypeAxesMask = 5,
		enParameterTypeTable1D1D = 6,
		enParameterTypeTable1D2D = 7,
		enParameterTypeTable2D1D = 8,
		enParameterTypeTable2D2D = 9,
		enParameterTypeFloatPair = 10,
		enParameterTypes = 11,
		enParameterTypePosition2 = 12,
		enParameterTypeStringEnum = 13
	}
}
