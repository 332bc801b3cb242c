/*
 * Serializable curve through a list of points with a tension value; the points are plain numbers
 * read in Unit. GetPointLengths turns them into lengths, shifted by a parent layer's stage
 * position when one is given, and GetBounds wraps those lengths in a FovRectangle.
 */
using Rendario.Applications.Perseus.Base.Interfaces.Extensions;
using Rendario.Types;
using Maps.Common.Extensions;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;
using BaseTypesAngle = Rendario.Applications.Perseus.Base.Types.Angle;

namespace Maps.Plugins.Interfaces.VectorGraphics
{
    [DataContract(IsReference = true)]
    public class CurveObject : VectorGraphicsObject
    {
        [DataMember]
        public List<PointD> Points { get; private set; }
                
        [DataMember]
        public float Tension { get; set; }

        /// <summary>
        /// Starts with an empty point list and a null Unit, so both point methods return null until
        /// a unit is set.
        /// </summary>
        public CurveObject()
        {
            this.Points = new List<PointD>();
        }

        /// <summary>
        /// The list is stored as passed, not copied, so later edits by the caller change this
        /// curve; tension defaults to 1.
        /// </summary>
        public CurveObject(List<PointD> points, LinearUnit unit, float tension = 1f, AllowedViewType type = AllowedViewType.Any, Color? color = null)
        {
            this.Points = points;
            this.Unit = unit;
            this.Tension = tension;
            this.AllowedViewType = type;
            this.OutlineColor = color;            
        }
        
        public List<PointLength> GetPointLengths(Rendario.Applications.SAL.Position? parentLayerStagePosition = null)
        {
            if (this.Unit == null)
                return null;

            if (parentLayerStagePosition == null)
                return Points.Select(point => new PointLength(point.X, point.Y, this.Unit)).ToList();

            // The parent offset is converted once and then reused for every point.
            var location = parentLayerStagePosition.Value.ToBaseType().ToPointLength();

            // Example: points (0, 0) and (5, 1) with parent position P become P and P + (5, 1),
            // both in Unit.
            return Points.Select(point => location + new PointLength(point.X, point.Y, this.Unit)).ToList();
        }

        public override Rendario.Applications.Perseus.Base.Types.FovRectangle GetBounds(Rendario.Applications.SAL.Position? parentLayerStagePosition = null)
        {
            if (this.Unit == null)
                return null;

            // The null-unit case has already returned, so GetPointLengths never yields null here;
            // an empty Points list hands an empty array to the factory.
            return FovRectangleFactory.Create(GetPointLengths(parentLayerStagePosition).ToArray());
        }
    }
}
