/*
 * Serializable open line through a list of points read in Unit. GetPointLengths turns the points
 * into lengths, adding a parent layer's stage position when one is given, and GetBounds builds a
 * FovRectangle from those lengths; both return null while Unit is null.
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
    public class PolyLineObject : VectorGraphicsObject
    {
        [DataMember]
        public List<PointD> Points { get; private set; }

        /// <summary>
        /// Begins with an empty list and a null Unit, so the point methods return null until a unit
        /// exists.
        /// </summary>
        public PolyLineObject()
        {
            this.Points = new List<PointD>();
        }

        /// <summary>
        /// The caller's list is kept by reference, so editing it afterwards reshapes this line; no
        /// check is made for null or too few points.
        /// </summary>
        public PolyLineObject(List<PointD> points, LinearUnit unit = null, AllowedViewType type = AllowedViewType.Any, Color? color = null)
        {
            this.Points = points;
            this.Unit = unit;
            this.AllowedViewType = type;
            this.OutlineColor = color;
        }

        public List<PointLength> GetPointLengths(Rendario.Applications.SAL.Position? parentLayerStagePosition = null)
        {
            if (this.Unit == null)
                return null;

            if (parentLayerStagePosition == null)
                return Points.Select(point => new PointLength(point.X, point.Y, this.Unit)).ToList();

            // The offset is converted once, outside the per-point projection.
            var location = parentLayerStagePosition.Value.ToBaseType().ToPointLength();

            // Example: points (0, 0) and (2, 0) at parent P become P and P + (2, 0).
            return Points.Select(point => location + new PointLength(point.X, point.Y, this.Unit)).ToList();
        }

        public override Rendario.Applications.Perseus.Base.Types.FovRectangle GetBounds(Rendario.Applications.SAL.Position? parentLayerStagePosition = null)
        {
            if (this.Unit == null)
                return null;

            // Unit is known here, so the list is never null; the factory gets one length per
            // point.
            return FovRectangleFactory.Create(GetPointLengths(parentLayerStagePosition).ToArray());
        }
    }
}
