/*
 * Extension methods read one column of an IDataRecord, returning default(T) or null when the
 * column holds DBNull instead of calling a typed getter on it; the by-name overload resolves the
 * ordinal and defers to the by-ordinal one.
 */
using System.Data;

namespace Welteren.Utils.Common.Databases
{
	public static class DataReaderExtensions
	{
		public static T GetValueOrDefault<T>(this IDataRecord row, string fieldName)
		{
			var ordinal = row.GetOrdinal(fieldName);
			return GetValueOrDefault<T>(row, ordinal);
		}

		public static T GetValueOrDefault<T>(this IDataRecord row, int ordinal)
		{
			// A non-null value is unboxed straight to T, so its stored type must match exactly: a
			// boxed long read as int throws InvalidCastException.
			return (T)(row.IsDBNull(ordinal) ? default(T) : row.GetValue(ordinal));
		}

		public static double? GetNullableDouble(this IDataRecord row, int ordinal)
		{
			// new double?() is the null value, so a DBNull column yields null rather than 0.
			return !row.IsDBNull(ordinal)
				? row.GetDouble(ordinal)
				: new double?();
		}

		public static bool? GetNullableBool(this IDataRecord row, int ordinal)
		{
			return !row.IsDBNull(ordinal)
				? row.GetBoolean(ordinal)
				: new bool?();
		}

		public static string GetNullableString(this IDataRecord row, int ordinal)
		{
			return !row.IsDBNull(ordinal)
				? row.GetString(ordinal)
				: null;
		}

		public static int? GetNullableInt32(this IDataRecord row, int ordinal)
		{
			return !row.IsDBNull(ordinal)
				? row.GetInt32(ordinal)
				: new int?();
		}
	}
}
