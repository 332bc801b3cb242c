namespace Rendario.Applications.Common.Types
{
    public static class DoubleExtensions
    {
        /// <summary>
        /// The value in micro units (metres to micrometres).
        /// </summary>
        public static double ToMicro(this double value) => value * 1e6;
    }
}
