/*
 * Three layer export geometry kinds, each with a display description.
 */
using System.ComponentModel;

namespace MapsPlugin.XPS.Manager
{
    public enum LayerExportType
    {
        [Description("Point")]
        Point,
        [Description("Area")]
        Area,
        [Description("Line")]
        Line
    }
}
