using System;
using System.ComponentModel;

namespace Maps.Common.Extensions
{
    public static class EnumExtensions
    {
        /// <summary>
        /// The text of the value's [Description] attribute, or the value's name when it has none.
        /// </summary>
        public static string GetDescription(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attribute = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return attribute?.Description ?? value.ToString();
        }
    }
}
