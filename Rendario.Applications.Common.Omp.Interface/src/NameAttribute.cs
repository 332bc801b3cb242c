using System;
using System.Linq;
using System.Reflection;

namespace Rendario.Applications.Common.Omp.Interface
{
    /// <summary>
    /// The name the instrument server gives an enum value (a detector, a filter type).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class NameAttribute : Attribute
    {
        public NameAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }

        /// <summary>
        /// The value whose name is the given one; a value without the attribute goes by its own name.
        /// </summary>
        public static T ToEnum<T>(string name, bool ignoreCase) where T : struct
        {
            var comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            foreach (var field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                var attributeName = field.GetCustomAttribute<NameAttribute>()?.Name ?? field.Name;
                if (string.Equals(attributeName, name, comparison)) return (T)field.GetValue(null);
            }
            throw new ArgumentException($"No {typeof(T).Name} is named {name}.", nameof(name));
        }
    }

    /// <summary>Marks a detector that is found among the scanning (STEM) detectors.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class ScanningDetectorAttribute : Attribute
    {
    }

    /// <summary>Marks a detector that is found among the cameras.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class CameraDetectorAttribute : Attribute
    {
    }

    public static class EnumAttributeExtensions
    {
        private static FieldInfo Field(Enum value) => value.GetType().GetField(value.ToString());

        public static bool HasAttribute<TAttribute>(this Enum value) where TAttribute : Attribute =>
            Field(value)?.GetCustomAttributes(typeof(TAttribute), false).Any() ?? false;

        public static string ToName(this Enum value) => Field(value)?.GetCustomAttribute<NameAttribute>()?.Name ?? value.ToString();
    }
}
