using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Interfaces;

namespace TemApp.Core.Utilities.Extensions
{
    public static class ObjectExtensions
    {
        public static T ThrowWhenNull<T>(this T value, string name = null) where T : class
        {
            if (value == null) throw new ArgumentNullException(name);
            return value;
        }

        public static string ThrowWhenNullOrEmpty(this string value, string name)
        {
            if (string.IsNullOrEmpty(value)) throw new ArgumentException("Value cannot be null or empty.", name);
            return value;
        }

        public static T As<T>(this object value) where T : class => value as T;

        public static IDisposable<T> ToDisposable<T>(this T value) => new DisposableObject<T>(value);

        public static ISharedDisposable<T> ToSharedDisposable<T>(this IDisposable<T> value) => new SharedDisposable<T>(value);

        /// <summary>
        /// Makes an object from the source and hands it out as a disposable that releases it when it
        /// is a COM object.
        /// </summary>
        public static IDisposable<TResult> ToDisposableCOMInstance<TSource, TResult>(this TSource source, Func<TSource, TResult> create) =>
            new DisposableObject<TResult>(create(source), x => COMUtils.ReleaseCOMInstance(x));

        /// <summary>
        /// Attaches to an object now and returns a disposable that detaches again.
        /// </summary>
        public static IDisposable Associate<T>(this T value, Action<T> attach, Action<T> detach)
        {
            attach(value);
            return new DisposableAction(() => detach(value));
        }

        /// <summary>
        /// Attaches now and detaches when the dispose stack is disposed.
        /// </summary>
        public static void Associate<T>(this T value, IDisposeStack disposeStack, Action<T> attach, Action<T> detach)
        {
            disposeStack.Push(value.Associate(attach, detach));
        }
    }

    public static class StringExtensions
    {
        public static string ToDelimitedString(this IEnumerable values, string delimiter)
        {
            return string.Join(delimiter, values.Cast<object>());
        }

        public static string FormatInvariant(this string format, params object[] args)
        {
            return string.Format(CultureInfo.InvariantCulture, format, args);
        }

        public static bool ContainsIgnoreCase(this string value, string part)
        {
            return value != null && part != null && value.IndexOf(part, StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}

namespace TemApp.Core.Utilities.Extensions
{
    public static class GenericsUtils
    {
        public static T ThrowWhenNull<T>(T value, string name = null) where T : class
        {
            if (value == null) throw new ArgumentNullException(name);
            return value;
        }
    }
}
