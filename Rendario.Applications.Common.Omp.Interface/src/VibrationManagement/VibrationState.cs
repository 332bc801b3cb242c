/*
 * Lists three vibration states; NotVibrating, value zero, is the default.
 */
namespace Rendario.Applications.Common.Omp.Interface.VibrationManagement
{
    public enum VibrationState
    {
        NotVibrating,
        Unavailable,
        Vibrating
    }
}
