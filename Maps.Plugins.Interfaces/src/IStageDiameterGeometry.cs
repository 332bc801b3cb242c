/*
 * Stage geometry given as an optional stage diameter.
 */
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Interfaces
{
    public interface IStageDiameterGeometry : IStageGeometry
    {
        Length? StageDiameter { get; }
    }
}
