using System;
using System.Collections.Generic;
using System.Linq;

namespace Welteren.Utils.Common
{
    public static class EnumExtensions
    {
        /// <summary>
        ///     Lets us use a GetValues&lt;T&gt; method that doesn't require casting
        ///     <para></para>
        ///     Reference: http://stackoverflow.com/questions/29976493/loop-enum-defined-with-flags-attribute/29977141
        /// </summary>
        public static IEnumerable<T> GetValues<T>()
        {
            // OfType casts the boxed values back to T. Flag aliases with equal values each appear.
            return Enum.GetValues(typeof (T)).OfType<T>();
        }

        public static T Parse<T>(this string enumAsString, bool ignoreCase = true)
        {
            // Throws if the string matches no member. Matching ignores case by default.
            return (T) Enum.Parse(typeof(T), enumAsString, ignoreCase);
        }
    }
}
