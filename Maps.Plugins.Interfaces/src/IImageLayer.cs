using System;
using Maps.Plugins.DataTypes;

namespace Maps.Plugins.Interfaces
{
    /// <summary>
    /// Image layer that can have several planes (Z) and time frames.
    /// </summary>
    public interface IImageLayer : IMultiChannelVisibleLayer
    {
        Rendario.Applications.Perseus.Base.Types.Length Width { get; }

        Rendario.Applications.Perseus.Base.Types.Length Height { get; }

        bool PaintOverChildren { get; set; }

        /// <summary>Stage position of the layer's centre.</summary>
        PositionValue StagePosition { get; }

        /// <summary>Rotation of the layer itself, on top of the stage rotation.</summary>
        AngleValue LayerRotation { get; }

        /// <summary>The layer's transform combined with those of the groups above it.</summary>
        System.Windows.Media.Matrix AggregatedTransform { get; }

        /// <summary>
        /// Width of bitmap if known, otherwise throw InvalidOperationException
        /// </summary>
        /// <returns>Width in pixels</returns>
        int WidthInPixels
        {
            get;
        }

        /// <summary>
        /// Height of bitmap if known, otherwise throw InvalidOperationException
        /// </summary>
        /// <returns>Height in pixels</returns>
        int HeightInPixels
        {
            get;
        }

        #region Volume Information
        
        /// <summary>
        /// The total number of planes in the XY planes of the 3D image.
        /// </summary>
        int NumPlanes
        {
            // Valid plane indexes run from 0 to NumPlanes - 1.
            get; set;
        }

        /// <summary>
        /// The volume space between planes. For confocal images, this is the spacing between
        /// the scan planes of the image.  For confocal images, the unit should be meters.
        /// The value should be equal to or greater than 0. Only the SpacingAxis is applied in
        /// calculating the plane positions for this image.
        /// </summary>
        LengthValue PlaneSpacing { get; set; }

        /// <summary>
        /// The position of the plane at planeIndex 0, relative to the stage. By default this
        /// is effectively the stage focus if the value is 0, and that value should be used in
        /// the calculation of planes during image capture.  This value can be set
        /// and a TileLayer on the canvas for which this ImageLayer is associated with will automatically
        /// update such that the plane represented with index 0 will represent this
        /// absolute distance from the stage.
        /// </summary>
        LengthValue FirstPlaneDistance { get; set; }

        /// <summary>
        /// Returns the position of the plane at the specified z offset which ranges from (0 - NumPlanes).
        /// </summary>
        /// <param name="planeIndex"></param>
        /// <returns></returns>
        IPlaneInfo GetPlaneInfo(int planeIndex);

        #endregion

        #region Time Information

        /// <summary>
        /// Gets the number of time frames in this image layer.
        /// </summary>
        /// <returns></returns>
        int NumTimeFrames
        {
            // Valid time frame indexes run from 0 to NumTimeFrames - 1.
            get;
        }

        #endregion
        
        /// <summary>
        /// Gets or sets the current plane.
        /// </summary>
        /// <value>
        /// The current plane.
        /// </value>
        int CurrentPlane
        {
            // Plane index currently shown.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the current time frame.
        /// </summary>
        /// <value>
        /// The current time frame.
        /// </value>
        int CurrentTimeFrame
        {
            // Time frame index currently shown.
            get;
            set;
        }

        /// <summary>
        /// Gets the original filename from which this BitmapPixelMap derives.
        /// </summary>
        /// <value>
        /// The original filename.
        /// </value>
        string OriginalFilename
        {
            get;
        }

        /// <summary>
        /// Gets the index of the reference channel.
        /// </summary>
        /// <value>
        /// The index of the reference channel.
        /// </value>
        int ReferenceChannelIndex
        {
            // Index of the channel used as the reference.
            get;
        }

        
    }
}
