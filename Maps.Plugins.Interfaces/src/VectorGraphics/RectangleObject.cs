/*
 * Serializable rectangle: a location, width and height in a LinearUnit, and a fill opacity.
 * GetBounds turns location and size into a FovRectangle, adding a parent layer's stage position to
 * the location when one is given, and returns null while Unit is null.
 */
using Rendario.Applications.Perseus.Base.Interfaces.Extensions;
using Rendario.Types;
using Maps.Common.Extensions;
using System.Drawing;
using System.Runtime.Serialization;

namespace Maps.Plugins.Interfaces.VectorGraphics
{
    [DataContract(IsReference = true)]
    public class RectangleObject : VectorGraphicsObject
    {
        [DataMember]
        public PointD Location { get; set; }
        
        [DataMember]
        public double Width { get; set; }

        [DataMember]
        public double Height { get; set; }

        [DataMember]
        public double FillOpacity { get; private set; }

        /// <summary>
        /// Unit defaults to null, leaving the shape without bounds; fillOpacity defaults to 0 and,
        /// with its private setter, is set only here.
        /// </summary>
        public RectangleObject(PointD location, double width, double height, LinearUnit unit = null, AllowedViewType type = AllowedViewType.Any, Color? color = null, double fillOpacity = 0)
        {
            this.Location = location;
            this.Width = width;
            this.Height = height;
            this.Unit = unit;
            this.AllowedViewType = type;
            this.OutlineColor = color;
            this.FillOpacity = fillOpacity;
        }

        public override Rendario.Applications.Perseus.Base.Types.FovRectangle GetBounds(Rendario.Applications.SAL.Position? parentLayerStagePosition = null)
        {
            // Without a unit the stored numbers have no length scale, so no rectangle is built.
            if (this.Unit == null)
                return null;

            // With no parent position, the location is used in Unit exactly as stored.
            if(parentLayerStagePosition == null)
                return FovRectangleFactory.Create(new PointLength(this.Location.X, this.Location.Y, this.Unit), new SizeLength(this.Width, this.Height, this.Unit));


            // Example: location (5, 2), size 10 by 4, parent at P gives a rectangle at P + (5, 2)
            // of size 10 by 4; the parent shifts only the point.
            return FovRectangleFactory.Create(new PointLength(this.Location.X, this.Location.Y, this.Unit) + parentLayerStagePosition.Value.ToBaseType().ToPointLength(), new SizeLength(this.Width, this.Height, this.Unit));
        }
    }
}
