/*
 * Describes a measurement source by its folders, several identifiers and names, an X-ray file and
 * a tile set. Guid is a method, not a property, and Initialize takes no arguments.
 */
using System;

namespace RENDARIO.Applications.SelveLix.BasicTypes.ProcessedResults.Measurements
{
    public interface IMeasurementDataSource
    {
        string DataFolder { get; }

        string Id { get; }

        string Title { get; }

        string DebugId { get; }

        Guid Guid();

        string ProcessedFolderOverride { get; }

        string DisplayName { get; }

        string GetProcessedFolderPrefix();

        string XRayFile { get; }

        Guid TileSetId { get; }

        string TileSetName { get; }

        void Initialize();
    }
}
