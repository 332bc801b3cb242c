/*
 * Names the holder axes that can move: two tilts, plus X, Y and Z.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum HolderAxisMovement
    {
        Tilt1,
        Tilt2,
        X,
        Y,
        Z
    }
}
