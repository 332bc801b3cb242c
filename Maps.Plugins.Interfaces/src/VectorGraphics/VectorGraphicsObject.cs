/*
 * Base for serializable shapes: a shared outline color, a unit that only derived types may set, an
 * allowed view type, and GetBounds, which each shape implements.
 */
using Rendario.Types;
using System.Drawing;
using System.Runtime.Serialization;

namespace Maps.Plugins.Interfaces.VectorGraphics
{
    /// <summary>
    /// IsReference keeps an instance that is referenced twice as one object through serialization.
    /// </summary>
    [DataContract(IsReference = true)]
    public abstract class VectorGraphicsObject
    {
        [DataMember]
        public Color? OutlineColor { get; set; }

        [DataMember]
        public LinearUnit Unit { get; protected set; }

        [DataMember]
        public AllowedViewType AllowedViewType { get; set; }

        public abstract Rendario.Applications.Perseus.Base.Types.FovRectangle GetBounds(Rendario.Applications.SAL.Position? parentLayerStagePosition);
    }
}
