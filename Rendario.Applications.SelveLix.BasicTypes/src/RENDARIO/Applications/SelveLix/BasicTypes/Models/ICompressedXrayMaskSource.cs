using System.Drawing;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    /// <summary>
    /// Represents a table row or other object that has a mask
    /// and a few other details.
    /// </summary>
    public interface ICompressedXrayMaskSource
    {
        Rectangle RepresentedRegion { get; }
        /// <summary>
        /// Compressed mask bytes covering RepresentedRegion.
        /// </summary>
        byte[] _rawMaskData { get; set; }
    }
}
