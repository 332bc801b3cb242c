/*
 * Screen position: Down (0, the default) or Up.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum ScreenPosition
    {
        Down,
        Up
    }
}
