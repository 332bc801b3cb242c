/*
 * States of a loader slot, numbered 0 (Available) to 4 (Unknown).
 */
namespace Rendario.Applications.Common.Omp.Interface.SampleLoading
{
    [System.Flags]
    public enum SampleLoaderSlotState
    {
        Available,
        Bad,
        Empty,
        OK,
        Unknown
    }
}
