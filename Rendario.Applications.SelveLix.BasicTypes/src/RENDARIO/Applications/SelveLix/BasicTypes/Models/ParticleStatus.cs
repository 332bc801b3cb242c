/*
 * A particle status in which zero means none and one means rejected.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    public enum ParticleStatus
    {
        None = 0,
        Rejected = 1,
    }
}
