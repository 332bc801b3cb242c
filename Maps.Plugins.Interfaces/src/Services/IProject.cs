/*
 * Extends project info with a holder, set by Guid, and unique layer naming.
 */
using System;

namespace Maps.Plugins.Interfaces.Services;

public interface IProject : IProjectInfo
{
    IHolderInfo Holder { get; }

    void SetHolder(Guid holderGuid);

    void AssignUniqueLayerName(ILayerGroup targetGroup, ILayer newLayer);
}
