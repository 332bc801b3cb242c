/*
 * Estimates the memory of an object graph by recursing through its fields and items, with a fixed
 * rule for each kind of value and a depth cut-off. No set of visited objects is kept, so an object
 * reached through two references is counted twice. Each object or collection walked adds one
 * reference size on top of its contents.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Welteren.Utils.Common
{
    public partial class ObjectSizeCalculator
    {
        /// <summary>
        /// IntPtr.Size is 8 in a 64-bit process and 4 in a 32-bit one, so every result depends on
        /// the process bitness.
        /// </summary>
        private static readonly int ReferenceSize = IntPtr.Size;

        /// <summary>
        /// Walks the object's fields: strings count their characters and overhead, value types their
        /// marshalled size, arrays and collections their items, other objects their fields.
        /// </summary>
        public long GetApproximateObjectSizeBytes(object o)
        {
            return SizeOf(o, 0);
        }

        private long SizeOf(object o, int depth)
        {
            if (o == null)
            {
                // A null field or item still costs one reference slot.
                return ReferenceSize;
            }
            if (o is string text)
            {
                // For example, "abc" gives StringMemoryOverhead plus 6, at two bytes per UTF-16
                // character.
                return StringMemoryOverhead + text.Length * sizeof(char);
            }
            Type type = o.GetType();
            if (type.IsPrimitive || type.IsEnum)
            {
                // Marshal.SizeOf gives unmanaged sizes, so bool counts 4 and char 1, not their
                // managed sizes.
                return type.IsEnum ? Marshal.SizeOf(Enum.GetUnderlyingType(type)) : Marshal.SizeOf(type);
            }
            if (o is decimal || o is DateTime || o is Guid || o is TimeSpan)
            {
                return 16;
            }
            // Anything nested deeper than 8 levels counts as a single reference; this cut is also
            // what ends recursion on reference cycles.
            if (depth > 8)
            {
                return ReferenceSize;
            }
            if (o is Array array && array.GetType().GetElementType().IsPrimitive)
            {
                // For example, an int[1000] gives 4000 with no reference or header added; this
                // rule applies only to arrays of primitives, while other arrays are handled as
                // collections below.
                return array.LongLength * Marshal.SizeOf(array.GetType().GetElementType());
            }
            // Strings returned earlier, so they are not walked here as character sequences. A List
            // holding three nulls gives four reference sizes: one for the list and one per item.
            if (o is IEnumerable items)
            {
                long total = ReferenceSize;
                foreach (object item in items)
                {
                    total += SizeOf(item, depth + 1);
                }
                return total;
            }
            long size = ReferenceSize;
            // GetFields on a type does not return private fields declared in its base classes, so
            // those are left out. A struct not caught above is boxed into o and walked here like
            // an object.
            foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                size += SizeOf(field.GetValue(o), depth + 1);
            }
            return size;
        }
    }
}
