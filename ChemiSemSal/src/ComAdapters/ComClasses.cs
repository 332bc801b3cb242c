using System;

namespace ChemiSemSal.ComAdapters
{
    /// <summary>
    /// Creates the engine's COM classes; the default activates the registered class, a stand-in engine
    /// hands in its own creator.
    /// </summary>
    public static class ComClasses
    {
        public static Func<Type, object> Creator { get; set; } = Activator.CreateInstance;

        internal static T Create<T>(Type comClass)
        {
            return (T)Creator(comClass);
        }

        internal static T Create<T>(Type comClass, Action<T> initialize)
        {
            var result = Create<T>(comClass);
            initialize(result);
            return result;
        }
    }
}
