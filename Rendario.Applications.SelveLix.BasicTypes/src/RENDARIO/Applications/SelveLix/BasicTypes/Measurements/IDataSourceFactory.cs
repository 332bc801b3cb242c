/*
 * Creates a measurement data source from a folder, a tileset id and a project name.
 */
using RENDARIO.Applications.SelveLix.BasicTypes.ProcessedResults.Measurements;
using System;

namespace Rendario.Applications.SelveLix.BasicTypes.Measurements
{
    public interface IDataSourceFactory
    {
        IMeasurementDataSource Create(string folder, Guid tilesetId, string projectname);
    }

}
