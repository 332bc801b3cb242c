/*
 * User door hatch states; Closed is 0 and the default.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum UserDoorHatchState
    {
        Closed,
        Closing,
        Open,
        Opening,
        Unknown
    }
}
