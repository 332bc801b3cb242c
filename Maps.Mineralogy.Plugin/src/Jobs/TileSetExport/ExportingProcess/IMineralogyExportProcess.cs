/*
 * An export run begins with Start, and reports a double progress value and a text description
 * through events.
 */
using System;

namespace Maps.Mineralogy.Plugin.Jobs.TileSetExport.ExportingProcess
{
    public interface IMineralogyExportProcess
    {
        event EventHandler<double> ProgressChanged;

        event EventHandler<string> DescriptionChanged;

        void Start();
    }
}
