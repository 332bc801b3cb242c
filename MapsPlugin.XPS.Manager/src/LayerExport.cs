/*
 * Describes one visible layer for export: a selection flag that starts on, the export type in use
 * and the types offered for it. Area annotations default to Area and offer Area and Line. Point
 * annotations offer only Point, and measurement layers offer only Line. Any other layer makes the
 * constructor throw NotSupportedException.
 */
using System.Collections.Generic;
using Maps.Plugins.Interfaces;

namespace MapsPlugin.XPS.Manager
{
    public class LayerExport
    {
        public LayerExport(IVisibleLayer layer)
        {
            this.Layer = layer;
            this.IsSelected = true;

            // Checked before the measurement case, so a layer that is both kinds is handled as an
            // annotation.
            if (layer is IAnnotationLayer)
            {
                this.ExportType = ((IAnnotationLayer) layer).IsArea
                    ? LayerExportType.Area
                    : LayerExportType.Point;

                if (this.ExportType == LayerExportType.Point)
                {
                    this.AvailableExportTypes.Add(LayerExportType.Point);
                }
                else
                {
                    this.AvailableExportTypes.Add(LayerExportType.Area);
                    this.AvailableExportTypes.Add(LayerExportType.Line);
                }
            }
            else if (layer is IMeasurementLayer)
            {
                this.ExportType = LayerExportType.Line;
                this.AvailableExportTypes.Add(LayerExportType.Line);
            }
            else
            {
                throw new System.NotSupportedException(string.Format("Layer of type {0} cannot be exported", layer.GetType().ToString()));
            }
        }

        public IVisibleLayer Layer { get; }

        public IAnnotationLayer AnnotationLayer => this.Layer as IAnnotationLayer;

        public IMeasurementLayer MeasurementLayer => this.Layer as IMeasurementLayer;

        public bool IsSelected { get; set; }

        public List<LayerExportType> AvailableExportTypes { get; } = new List<LayerExportType>();

        /// <summary>
        /// The setter does not check the value against AvailableExportTypes.
        /// </summary>
        public LayerExportType ExportType { get; set; }
    }
}
