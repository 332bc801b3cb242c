/*
 * Serializable cross-hair shape stored as a location, width and height in a LinearUnit, plus a
 * diagonal flag. GetBounds turns location and size into a FovRectangle, shifting the location by a
 * parent layer's stage position when one is given; IsDiagonal has no effect on the bounds.
 */
using Rendario.Applications.Perseus.Base.Interfaces.Extensions;
using Rendario.Types;
using Maps.Common.Extensions;
using System.Drawing;
using System.Runtime.Serialization;

namespace Maps.Plugins.Interfaces.VectorGraphics
{
    [DataContract(IsReference = true)]
    public class CrossHairObject : VectorGraphicsObject
    {
        [DataMember]
        public PointD Location { get; set; }

        [DataMember]
        public double Width { get; set; }

        [DataMember]
        public double Height { get; set; }

        [DataMember]
        public bool IsDiagonal { get; set; }

        /// <summary>
        /// Unit defaults to null, which leaves GetBounds returning null; this constructor is where
        /// the unit gets set, since the base only allows derived types to set it.
        /// </summary>
        public CrossHairObject(PointD location, double width, double height, LinearUnit unit = null, bool isDiagonal = false, AllowedViewType type = AllowedViewType.Any, Color? color = null)
        {
            this.Location = location;
            this.Width = width;
            this.Height = height;
            this.Unit = unit;
            this.IsDiagonal = isDiagonal;
            this.AllowedViewType = type;
            this.OutlineColor = color;            
        }

        public override Rendario.Applications.Perseus.Base.Types.FovRectangle GetBounds(Rendario.Applications.SAL.Position? parentLayerStagePosition = null)
        {
            // Without a unit the raw numbers cannot become lengths, so no bounds are produced.
            if (this.Unit == null)
                return null;

            if (parentLayerStagePosition == null)
                return FovRectangleFactory.Create(new PointLength(this.Location.X, this.Location.Y, this.Unit), new SizeLength(this.Width, this.Height, this.Unit));

            // Example: location (2, 3) on a parent at stage position P gives a rectangle placed at
            // P + (2, 3) in Unit; only the point moves, and the size stays Width by Height.
            return FovRectangleFactory.Create(new PointLength(this.Location.X, this.Location.Y, this.Unit) + parentLayerStagePosition.Value.ToBaseType().ToPointLength(), new SizeLength(this.Width, this.Height, this.Unit));
        }
    }
}
