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

        /// <summary>
        /// The number of the enumeration value with this name.
        /// </summary>
        public static int AsEnumerationId<TEnum>(this string name) where TEnum : struct =>
            Convert.ToInt32((TEnum)Enum.Parse(typeof(TEnum), name));

        /// <summary>
        /// Applies the change to the value and hands the value on.
        /// </summary>
        public static T Set<T>(this T value, Action<T> change)
        {
            change(value);
            return value;
        }

        /// <summary>
        /// Whether both hold the same items, in any order (null only equals null).
        /// </summary>
        public static bool ContentIsSameAs<T>(this IEnumerable<T> items, IEnumerable<T> other)
        {
            if (items == null || other == null) return items == null && other == null;
            var left = items.ToList();
            var right = other.ToList();
            return left.Count == right.Count && left.All(x => left.Count(y => Equals(x, y)) == right.Count(y => Equals(x, y)));
        }

        /// <summary>
        /// Whether the object implements the interface, with the object as that interface when it does.
        /// </summary>
        public static TemApp.Core.Utilities.Tasks.Result<T> Supports<T>(this object value) where T : class =>
            value is T supported
                ? TemApp.Core.Utilities.Tasks.Result.Ok(supported)
                : TemApp.Core.Utilities.Tasks.Result.Failed<T>($"{typeof(T).Name} is not supported.");

        public static TemApp.Core.Utilities.Tasks.Result ToResult(this TemApp.Core.Utilities.Tasks.Result result) =>
            new TemApp.Core.Utilities.Tasks.Result(result.Succeeded, result.Message);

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
        public static IDisposable Associate<T>(this T value, Action<T> hostEvents, Action<T> hostEventHandlers)
        {
            hostEvents(value);
            return new DisposableAction(() => hostEventHandlers(value));
        }

        /// <summary>
        /// Attaches now and detaches when the dispose stack is disposed.
        /// </summary>
        public static void Associate<T>(this T value, IDisposeStack disposeStack, Action<T> hostEvents, Action<T> hostEventHandlers)
        {
            disposeStack.Push(value.Associate(hostEvents, hostEventHandlers));
        }

        /// <summary>
        /// Attaches each handler to the event of the source that takes the same arguments (the
        /// event named after the handler without its "On" when several do) and returns a
        /// disposable that detaches them again.
        /// </summary>
        public static IDisposable Associate<T>(this T value, params Delegate[] handlers)
        {
            var type = typeof(T);
            var events = type.GetEvents().Concat(type.GetInterfaces().SelectMany(i => i.GetEvents())).ToList();
            var attached = new List<KeyValuePair<System.Reflection.EventInfo, Delegate>>();
            foreach (var handler in handlers)
            {
                var parameters = handler.Method.GetParameters().Select(p => p.ParameterType).ToList();
                var matching = events.Where(e => e.EventHandlerType.GetMethod("Invoke").GetParameters().Select(p => p.ParameterType).SequenceEqual(parameters)).ToList();
                var name = handler.Method.Name.StartsWith("On", StringComparison.Ordinal) ? handler.Method.Name.Substring(2) : handler.Method.Name;
                var eventInfo = matching.Count == 1 ? matching[0] : matching.FirstOrDefault(e => string.Equals(e.Name, name, StringComparison.OrdinalIgnoreCase));
                if (eventInfo == null) throw new ArgumentException($"{type.Name} has no single event for {handler.Method.Name}.", nameof(handlers));
                var eventHandler = Delegate.CreateDelegate(eventInfo.EventHandlerType, handler.Target, handler.Method);
                eventInfo.AddEventHandler(value, eventHandler);
                attached.Add(new KeyValuePair<System.Reflection.EventInfo, Delegate>(eventInfo, eventHandler));
            }
            return new DisposableAction(() => attached.ForEach(x => x.Key.RemoveEventHandler(value, x.Value)));
        }

        /// <summary>
        /// Attaches the handlers now and detaches them when the dispose stack is disposed.
        /// </summary>
        public static void Associate<T>(this T value, IDisposeStack disposeStack, params Delegate[] handlers)
        {
            disposeStack.Push(value.Associate(handlers));
        }

        public static int ThrowWhenOutOfRange(this int value, int minimum, int maximum, string name = null)
        {
            if (value < minimum || value > maximum) throw new ArgumentOutOfRangeException(name, value, $"Value must be between {minimum} and {maximum}.");
            return value;
        }

        public static TEnum ThrowWhenUnknown<TEnum>(this TEnum value, string name, TEnum unknown) where TEnum : struct
        {
            if (value.Equals(unknown)) throw new ArgumentException($"Value {value} is not allowed.", name);
            return value;
        }

        public static TEnum ThrowWhenUnknownOrOutOfRange<TEnum>(this TEnum value, string name = null) where TEnum : struct
        {
            if (!Enum.IsDefined(typeof(TEnum), value) || value.ToString() == "Unknown") throw new ArgumentOutOfRangeException(name, value, null);
            return value;
        }

        /// <summary>
        /// Disposes when there is something to dispose; false when it was null.
        /// </summary>
        public static bool TryDispose(this IDisposable disposable)
        {
            if (disposable == null) return false;
            disposable.Dispose();
            return true;
        }

        public static IList<T> ToReadOnlyCopy<T>(this IEnumerable<T> values) => new System.Collections.ObjectModel.ReadOnlyCollection<T>(values.ToList());

        public static bool IsNullOrEmpty<T>(this IEnumerable<T> values) => values == null || !values.Any();

        public static void AddRange<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, IEnumerable<KeyValuePair<TKey, TValue>> values)
        {
            foreach (var value in values) dictionary.Add(value.Key, value.Value);
        }

        public static int CompareToWithTolerance(this double value, double other, double tolerance = 1e-9) =>
            Math.Abs(value - other) <= tolerance ? 0 : value.CompareTo(other);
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

        /// <summary>
        /// Replaces every occurrence of oldValue, compared as comparison says.
        /// </summary>
        public static string Replace(this string value, string oldValue, string newValue, StringComparison comparison)
        {
            if (string.IsNullOrEmpty(oldValue)) return value;
            var result = new System.Text.StringBuilder();
            int start = 0, index;
            while ((index = value.IndexOf(oldValue, start, comparison)) >= 0)
            {
                result.Append(value, start, index - start).Append(newValue);
                start = index + oldValue.Length;
            }
            return result.Append(value, start, value.Length - start).ToString();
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

namespace TemApp.Core.Utilities.Extensions
{
    public static class EnumExtensions
    {
        /// <summary>
        /// The Description attribute of the value, or its name.
        /// </summary>
        public static string ToDescriptionString(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var description = field == null ? null : (System.ComponentModel.DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(System.ComponentModel.DescriptionAttribute));
            return description?.Description ?? value.ToString();
        }
    }
}
