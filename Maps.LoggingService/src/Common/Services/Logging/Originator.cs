// ReSharper disable once CheckNamespace
namespace Maps.Common.Services.Logging
{
    /// <summary>
    ///     The definition of all possible originators.
    ///     HAS TO BE SYNCHRONIZED WITH C++ DEFINITION
    /// </summary>
    public enum Originator
    {
        /// <summary>
        /// The numeric values come from declaration order, so new entries must go at the end to
        /// keep existing values.
        /// </summary>
        Undefined,
        Core,
        Analytics,
        AvizoBridge,
        Avizo2D,
        ArrayTomography,
        Tem,
        Offline,
        Saving,
        Viewer,
        Sem,
        XPS,
        Phenom,
        Mineralogy,
        Revulytics,
        ChemiSem
    };
}
