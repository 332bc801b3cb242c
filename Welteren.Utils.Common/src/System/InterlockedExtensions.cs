using System.Threading;

namespace Welteren.Utils.Common.System
{
    /// <summary>
    /// Interlocked has no Add for double, so this builds one from CompareExchange.
    /// </summary>
    public static class InterlockedExtensions
    {
        public static double Add(ref double location1, double value)
        {
            double newCurrentValue = location1; // non-volatile read, so may be stale
            while (true)
            {
                double currentValue = newCurrentValue;
                double newValue = currentValue + value;
                // Retries until no other thread changed the value between the read and the swap;
                // the value returned on failure seeds the next try.
                newCurrentValue = Interlocked.CompareExchange(ref location1, newValue, currentValue);
                // Compares the bit patterns, so a stored NaN still matches itself and the loop
                // ends.
                if (global::System.BitConverter.DoubleToInt64Bits(newCurrentValue) == global::System.BitConverter.DoubleToInt64Bits(currentValue))
                    return newValue;
            }
        }
    }
}
