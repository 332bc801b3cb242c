/*
 * Stage geometry given as optional position limits.
 */
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Interfaces
{
    public interface IStageLimitsGeometry : IStageGeometry
    {
        Limits<Position>? StageLimits { get; }
    }
}
