/*
 * Serializable closed polygon: points read in Unit plus a fill opacity. GetPointLengths turns the
 * points into lengths, shifted by a parent layer's stage position when one is given, and GetBounds
 * wraps them in a FovRectangle; both return null while Unit is null.
 */
using Rendario.Applications.Perseus.Base.Interfaces.Extensions;
using Rendario.Types;
using Maps.Common.Extensions;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;

namespace Maps.Plugins.Interfaces.VectorGraphics
{
    [DataContract(IsReference = true)]
    public class PolygonObject : VectorGraphicsObject
    {
        [DataMember]
        public List<PointD> Points { get; private set; }

        [DataMember]
        public double FillOpacity { get; private set; }

        /// <summary>
        /// Empty point list, null Unit and a FillOpacity left at 0, so the point methods return
        /// null until a unit is set.
        /// </summary>
        public PolygonObject()
        {
            this.Points = new List<PointD>();
        }

        /// <summary>
        /// The points list is held by reference, not copied; fillOpacity defaults to 0 and is
        /// stored unchecked.
        /// </summary>
        public PolygonObject(List<PointD> points, LinearUnit unit = null, AllowedViewType type = AllowedViewType.Any, Color? color = null, double fillOpacity = 0)
        {
            this.Points = points;
            this.Unit = unit;
            this.AllowedViewType = type;
            this.OutlineColor = color;
            this.FillOpacity = fillOpacity;
        }

        public List<PointLength> GetPointLengths(Rendario.Applications.SAL.Position? parentLayerStagePosition = null)
        {
            if (this.Unit == null)
                return null;

            if (parentLayerStagePosition == null)
                return Points.Select(point => new PointLength(point.X, point.Y, this.Unit)).ToList();

            // The parent position is converted to a point once and added to every vertex.
            var location = parentLayerStagePosition.Value.ToBaseType().ToPointLength();

            // Example: vertices (0, 0), (4, 0), (4, 3) at parent P become P, P + (4, 0), P + (4,
            // 3).
            return Points.Select(point => location + new PointLength(point.X, point.Y, this.Unit)).ToList();            
        }

        public override Rendario.Applications.Perseus.Base.Types.FovRectangle GetBounds(Rendario.Applications.SAL.Position? parentLayerStagePosition = null)
        {
            if (this.Unit == null)
                return null;

            // The earlier null-unit return guarantees a list here, so ToArray cannot meet null.
            return FovRectangleFactory.Create(GetPointLengths(parentLayerStagePosition).ToArray());
        }
    }
}
