/*
 * Serializable ellipse or arc: a location, width and height in a LinearUnit, start and sweep
 * angles, and a fill opacity. The constructor converts the incoming angles to the base angle type
 * and fills in defaults. GetBounds uses only the location and size, shifted by a parent stage
 * position when one is given, so the angles never shrink the bounds.
 */
using Rendario.Applications.Perseus.Base.Interfaces.Extensions;
using Rendario.Types;
using Maps.Common.Extensions;
using System.Drawing;
using System.Runtime.Serialization;
using static Maps.Common.Extensions.RendarioTypesConversions;
using BaseTypesAngle = Rendario.Applications.Perseus.Base.Types.Angle;

namespace Maps.Plugins.Interfaces.VectorGraphics
{
    [DataContract(IsReference = true)]
    public class EllipseObject : VectorGraphicsObject
    {
        [DataMember]
        public PointD Location { get; set; }

        [DataMember]
        public double Width { get; set; }

        [DataMember]
        public double Height { get; set; }

        [DataMember]
        public BaseTypesAngle StartAngle { get; set; }

        [DataMember]
        public BaseTypesAngle SweepAngle { get; set; }
        
        [DataMember]
        public double FillOpacity { get; private set; }

        /// <summary>
        /// Angles arrive in the Rendario.Types form and are converted here; Unit defaults to null,
        /// which makes GetBounds return null.
        /// </summary>
        public EllipseObject(PointD location, double width, double height, LinearUnit unit = null, AllowedViewType type = AllowedViewType.Any, Color? color = null, double fillOpacity = 0, Angle startAngle = null, Angle sweepAngle = null)
        {
            this.Location = location;
            this.Width = width;
            this.Height = height;
            this.Unit = unit;
            // A missing start angle becomes BaseTypesAngle.Empty rather than null, so StartAngle
            // always holds a value after construction.
            this.StartAngle = startAngle != null ? startAngle.ToBaseType() : BaseTypesAngle.Empty;
            // A missing sweep defaults to 360 degrees, a full turn; a given sweep of 90 still
            // yields bounds for the whole ellipse.
            this.SweepAngle = sweepAngle != null ? sweepAngle.ToBaseType(): BaseTypesAngle.FromDegrees(360);
            this.AllowedViewType = type;
            this.OutlineColor = color;
            // Stored unchecked; the private setter makes the constructor the only place it is set.
            this.FillOpacity = fillOpacity;
        }

        public override Rendario.Applications.Perseus.Base.Types.FovRectangle GetBounds(Rendario.Applications.SAL.Position? parentLayerStagePosition = null)
        {
            if (this.Unit == null)
                return null;

            // With no parent position, the location is used in Unit exactly as stored.
            if (parentLayerStagePosition == null)
                return FovRectangleFactory.Create(new PointLength(this.Location.X, this.Location.Y, this.Unit), new SizeLength(this.Width, this.Height, this.Unit));

            // Example: location (1, 1) on a parent at P places the rectangle at P + (1, 1), with
            // size Width by Height.
            return FovRectangleFactory.Create(new PointLength(this.Location.X, this.Location.Y, this.Unit) + parentLayerStagePosition.Value.ToBaseType().ToPointLength(), new SizeLength(this.Width, this.Height, this.Unit));
        }
    }
}
