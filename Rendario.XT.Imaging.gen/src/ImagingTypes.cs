namespace Rendario.XT.Imaging.gen
{
    using System.Runtime.InteropServices;

    // Types of the xT imaging library that Rendario.XT.Instrument.gen names. The library is not in
    // the tree; these are written from those callers, which use them as types only. The IIDs and
    // enumeration values are not in the files, so the interfaces are plain and the enum is empty.

    /// <summary>
    /// Image position data of a pattern shape (IPatternShapeControl.ImageData).
    /// </summary>
    public interface PatternImagePositionData
    {
    }

    /// <summary>
    /// Position data of a pattern shape (IPatternShapeControl.PatternData).
    /// </summary>
    public interface PatternPositionData
    {
    }

    /// <summary>
    /// A filter of an image source's pipeline (IImageSource.GetFilter).
    /// </summary>
    public interface IImagePipeline
    {
    }

    /// <summary>
    /// Kind of pipeline filter that IImageSource.GetFilter asks for.
    /// </summary>
    public enum ImagePipelineComponent_Type
    {
    }
}
