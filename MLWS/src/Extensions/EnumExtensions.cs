/*
 * Returns the text of the first DescriptionAttribute on an enum value's field, or an empty string
 * when the field has no such attribute.
 */
using System;
using System.ComponentModel;

namespace MLWS.Extensions
{
    public static class EnumExtensions
    {
        public static string Endpoint(this Enum val)
        {
            var attributes = val.GetType().GetField(val.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false) as DescriptionAttribute[];
            return attributes != null && attributes.Length > 0 ? attributes[0].Description : string.Empty;
        }
    }
}
