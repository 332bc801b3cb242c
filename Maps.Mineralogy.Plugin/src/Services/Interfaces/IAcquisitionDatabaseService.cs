/*
 * Gives access to acquisition storage for a workspace: an IXrayIO for it, or a new database tied
 * to a tile-set Guid.
 */
using System;
using Rendario.Applications.SelveLix.BasicTypes.QemScan;
using Maps.Mineralogy.Plugin.Common.Interfaces;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IAcquisitionDatabaseService
    {
        IXrayIO GetXRayIO(string workspace);
        IAcquisitionDatabase CreateDatabase(Guid tileSetGuid, string workspace);
    }
}
