using System;
using System.Drawing;

namespace Welteren.Utils.Common.Databases
{
	/// <summary>
	/// Overriden implementation for <see cref="Point"/> arrays to make serialization easier. You generally won't need to construct
	/// one of these objects on your own since you can use an implicit cast function on code like:
	/// <code>double[] x; PointF[] y;...; x = (EncodedDoubleArray) y;</code>.</summary>
	public class EncodedPointArray : EncodedField<Point[]>
	{
		public EncodedPointArray(Func<string> rawData, Action<string> setRawData) : base(rawData, setRawData)
		{
		}
		public static implicit operator Point[](EncodedPointArray field)
		{
			// A NULL column gives a null array. A null field throws here.
			return field.GetValue();
		}

		public static string GetRawEncodedPointArray(Point[] array)
		{
			string rawData = null;
			// The closures capture the local rawData, and SetValue fills it before returning. A
			// null array gives null.
			var field = new EncodedPointArray(() => rawData, (value) => rawData = value);
			field.SetValue(array);
			return rawData;
		}
	}

	/// <summary>
	/// Overriden implementation for <see cref="double"/> arrays to make serialization easier. You generally won't need to construct
	/// one of these since you can use an implicit cast function on code like:
	/// <code>double[] x; PointF[] y;...; x = (EncodedDoubleArray) y;</code>.
	/// </summary>
	public class EncodedDoubleArray : EncodedField<double[]>
	{
		public EncodedDoubleArray(Func<string> rawData, Action<string> setRawData) : base(rawData, setRawData)
		{
		}

		public static implicit operator double[](EncodedDoubleArray field)
		{
			// A NULL column gives a null array. A null field throws here.
			return field.GetValue();
		}
	}
}
