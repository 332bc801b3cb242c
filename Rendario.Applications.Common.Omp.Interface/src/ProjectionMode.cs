/*
 * Projection mode: Diffraction (0, the default) or Imaging.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum ProjectionMode
    {
        Diffraction,
        Imaging
    }
}
