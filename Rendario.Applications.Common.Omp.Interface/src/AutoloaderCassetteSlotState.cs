/*
 * States of one autoloader cassette slot, numbered from 0 in declared order.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum AutoloaderCassetteSlotState
    {
        Empty,
        Full,
        NotPresent,
        Unknown
    }
}
