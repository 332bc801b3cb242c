/*
 * Contract that returns an approximate size in bytes for any object.
 */
namespace Welteren.Utils.Common
{
    public interface IObjectSizeCalculator
    {
        long GetApproximateObjectSizeBytes(object o);
    }
}
