/*
 * Identifies dewars; value 0, the default, is Column.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum DewarId
    {
        Column,
        LeftGun,
        LowerDipstick,
        RightGun,
        UpperDipstick
    }
}
