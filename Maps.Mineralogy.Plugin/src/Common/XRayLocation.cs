/*
 * Describes one X-ray point: its coordinate, the rectangle of the image it stands for, and a byte
 * mask for that region. The three-argument constructor sets all three; the parameterless one
 * leaves them at defaults for setting through the properties.
 */
using System.Drawing;
using Rendario.Applications.SelveLix.BasicTypes;

namespace Maps.Mineralogy.Plugin.Common
{
    public class XRayLocation
    {
        public Point XRayCoordinate { get; set; }

        public Rectangle RepresentedRegion { get; set; }

        public byte[,,] RepresentedRegionMask { get; set; }

        [System.Obsolete]
        public XRayLocation()
        { }

        public XRayLocation(Point xRayCoordinate, Rectangle representedRegion, byte[,,] mask) : this()
        {
            XRayCoordinate = xRayCoordinate;
            RepresentedRegion = representedRegion;
            RepresentedRegionMask = mask;
        }
    }
}
