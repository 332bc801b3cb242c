using System;

namespace Welteren.Utils.Common;

/// <summary>
/// Estimates the JSON length of an object by walking it with reflection; the result is a rough
/// size, not an exact byte count.
/// </summary>
public class JsonObjectSizeCalculator : IObjectSizeCalculator
{
    /// <summary>
    /// Two quotes surrounding the string in the JSON.
    /// </summary>
    public const long EnclosingQuotesLength = 2L;

    /// <summary>
    /// Two quotes surrounding the string in the JSON, then a colon, newline, and then four spaces for intending.
    /// </summary>
    public const long EnclosingQuotesAndNameSeparatorLength = 6L;

    /// <summary>
    /// Calculates an approximation for the size of this object when when serialized to JSON.  Almost certainly an over-estimate until we get something more accurate.
    /// </summary>
    public long GetApproximateObjectSizeBytes(object o)
    {
        if (o is null)
        {
            return 0;
        }

        switch (o)
        {
            case string:
            case bool:
            case byte:
            case sbyte:
            case char:
            case decimal:
            case short:
            case int:
            case long:
            case ushort:
            case uint:
            case ulong:
            case float:
            case double:
            case Guid:
            case DateTime:
            case Enum:
                // Every primitive is counted as if quoted, even numbers and bools, which JSON
                // writes without quotes.
                return EnclosingQuotesLength + o.ToString().Length;
            case Array array:
            {
                var len = array.Length;

                if (len > 0)
                {
                    // Only the first element is measured and multiplied by the length, so arrays
                    // of mixed-size elements are estimated from element zero; four covers the
                    // brackets.
                    return 4 + len * GetApproximateObjectSizeBytes(array.GetValue(0));
                }

                return 4;
            }
        }

        // Adds the type name and ToString text on top of the members, which inflates the estimate.
        long result = o.GetType().FullName.Length + o.ToString().Length;

        var properties = o.GetType()
            .GetProperties();
        foreach (var property in properties)
        {
            var propNameLength = property.Name.Length + EnclosingQuotesAndNameSeparatorLength;
            // Every public property with a public getter is read, except indexers, so getters with
            // side effects run here.
            var getter = property.GetGetMethod();
            if (getter == null || property.GetIndexParameters().Length > 0)
            {
                continue;
            }

            var propValue = getter.Invoke(o, null);
            if (propValue != null)
            {
                // Null members add nothing, including their names.
                result += propNameLength + GetApproximateObjectSizeBytes(propValue);
            }
        }

        var fields = o.GetType()
            .GetFields();
        foreach (var field in fields)
        {
            var fieldNameLength = field.Name.Length + EnclosingQuotesLength;
            var fieldValue = field.GetValue(o);
            if (fieldValue != null)
            {
                result += fieldNameLength + GetApproximateObjectSizeBytes(fieldValue);
            }
        }

        return result;
    }
}
