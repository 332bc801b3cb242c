using System;
using System.Drawing;
using System.IO;
using System.Windows.Media.Imaging;

using Rendario.Applications.Perseus.Base.Types;

using Maps.Common.Pyramid;
using Maps.Plugins.Interfaces.Services.DataImportService;

namespace Maps.Plugins.Interfaces.Services
{
    /// <summary>
    /// Provides functionality for storing tile images.
    /// Two possibilities exist to store tiles: first store all images and at the end call
    /// FinishTileAcquisition, which will add the image layer to the project. This is normally used
    /// for standalonedata aquisition.
    /// Alternatively, each tile is added to the project as soon as it is acquired. This is the desired
    /// method if live imaging is supported, but can use more ressources for data acquisition since
    /// the tiles need to be added to the project permanently.
    /// </summary>
    public interface IImageDataService : IImageNameGenerator
    {
        /// <summary>
        /// Brackets the acquisition of one tile; call TileStarted before and TileFinished after the
        /// images of that tile at the same row and column.
        /// </summary>
        void TileStarted(Guid tileLayerGuid, int row, int column);

        void TileFinished(Guid tileLayerGuid, int row, int column);

        /// <summary>
        /// Adds a new tile to the project.
        /// If the tile layer exists already the tile is added to that layer, otherwise the
        /// the layer is automatically created. Pass tileLayerGuid as Guid.Empty to create a new tile layer.
        /// Tile properties are take from the provided tile area unless physical pixel properties are explicitly passed.
        /// </summary>
        /// <param name="fullImagePath">
        /// The tile image path.
        /// </param>
        /// <param name="tileLayerGuid">
        /// GUID of the tile layer the image belongs to.	
        /// </param>
        /// <param name="row">
        /// Zero-based row index of the tile 
        /// </param>
        /// <param name="column">
        /// Zeor-based colum index of the tile
        /// </param>
        /// <param name="plane">
        /// Zero-based index of the Z plane the image is located at.
        /// </param>
        /// <param name="channel">
        /// Zero-based index of the of the optical tile layer
        /// </param>
        /// <param name="timeframe"></param>
        void TileAcquired(string fullImagePath, Guid tileLayerGuid, int row, int column, int plane, int channel, int timeframe,
                          string pluginInfo, bool keepSource, double? acquisitionProgress = null);

        /// <summary>
        /// Overload for the first time frame, with no plug-in information; the source file is taken over.
        /// </summary>
        void TileAcquired(string fullImagePath, Guid tileLayerGuid, int row, int column, int plane, int channel);

        /// <summary>
        /// Overload for a given time frame, with no plug-in information; the source file is taken over.
        /// </summary>
        void TileAcquired(string fullImagePath, Guid tileLayerGuid, int row, int column, int plane, int channel, int timeFrame);

        /// <summary>
        /// Overload with plug-in information; the source file is taken over.
        /// </summary>
        void TileAcquired(string fullImagePath, Guid tileLayerGuid, int row, int column, int plane, int channel, int timeFrame, string pluginInfo);

        /// <summary>
        /// Overload with the pixel range of the image; null means the range is not given.
        /// </summary>
        void TileAcquired(string fullImagePath, Guid tileLayerGuid, int row, int column, int plane, int channel, int timeFrame,
                          string pluginInfo, ushort? minPixel, ushort? maxPixel, bool keepSource, double? acquisitionProgress = null);

        /// <summary>
        /// Overload with subRect, a region of the image in pixels.
        /// </summary>
        void TileAcquired(string fullImagePath, Guid tileLayerGuid, int row, int column, int plane, int channel, int timeframe,
                          string pluginInfo, bool keepSource, Rectangle subRect, double? acquisitionProgress = null);

        void TileAcquired(string fullImagePath, Guid tileLayerGuid, int row, int column, int plane, int channel, int timeFrame,
                          string pluginInfo, ushort? minPixel, ushort? maxPixel, bool keepSource, Rectangle subRect, double? acquisitionProgress = null);

        /// <summary>
        /// Returns whether the tile exists.
        /// </summary>
        bool HasTileImage(Guid tileLayerGuid, int row, int column, int plane, int channel, int timeFrame);

        /// <summary>
        /// Returns whether the tile exists.
        /// </summary>
        bool HasTileImage(ITile tile, int plane, int channel, int timeFrame);

        /// <summary>
        /// Returns a bitmap of the requested tile if it exists.
        /// The returned bitmap is frozen, so it can be shared between threads.
        /// </summary>
        /// <param name="tileLayerGuid">
        /// GUID of the layer the tile belongs to.	
        /// </param>
        /// <param name="row">
        /// Zero-based row index of the tile 
        /// </param>
        /// <param name="column">
        /// Zeor-based colum index of the tile
        /// </param>
        /// <param name="plane">
        /// Z plane to get the image for.
        /// </param>
        /// <param name="channel">
        /// Channel to get the image for.
        /// </param>
        /// <param name="timeFrame">
        /// Timeframe to get the image for.
        /// </param>
        /// <returns>Bitmap with requested image or null if not available.</returns>
        BitmapSource GetTileImage(Guid tileLayerGuid, int row, int column, int plane, int channel, int timeFrame);

        /// <summary>
        /// Stream variant of GetTileImage; the caller must dispose the stream.
        /// </summary>
        Stream GetTileImageStream(Guid tileLayerGuid, int row, int column, int plane = 0, int channel = 0, int timeFrame = 0);

        /// <summary>
        /// Note that channel comes before plane here, unlike in GetTileImage; swapping them
        /// silently selects another image.
        /// </summary>
        string GetTileFilePath(Guid tileLayerGuid, int row, int col, int channel, int plane, int timeFrame);

        /// <summary>
        /// Short form for a single plane and time frame.
        /// </summary>
        string GetTileFilePath(Guid tileLayerGuid, int row, int col, int channel);

        /// <summary>
        /// The path of a tile image of the first time frame.
        /// </summary>
        string GetTileFilePath(Guid tileLayerGuid, int row, int col, int channel, int plane);

        /// <summary>
        /// Adds a raw tile image to the image management.		
        /// </summary>
        /// <param name="fullRawImagePath">Full path of the provided raw image to add</param>
        /// <param name="tileLayerGuid">GUID of the layer the image belongs to</param>
        /// <param name="row">Zero-based row index of the tile </param>
        /// <param name="column">Zero-based column index of the tile</param>
        /// <param name="plane">Zero-based index of the Z plane the image is located at.</param>
        /// <param name="channel">Channel to get the image for.</param> 
        /// <param name="timeFrame">Timeframe to get the image for.</param>
        /// <param name="keepSource">making a copy doesn't touch the source; not making a copy deletes the original file, if the user has confirmed this is intended</param>        
        void AddRawImage(string fullRawImagePath, Guid tileLayerGuid, int row, int column, int plane, int channel, int timeFrame, bool keepSource);

        /// <summary>
        /// Adds a raw tile image to the image management.		
        /// The created tile layer will be hidden in the layer view
        /// </summary>
        /// <param name="fullImagePath">
        /// The navigation image path.
        /// </param>
        /// <param name="displayName">
        /// The display name.
        /// </param>
        void AddNavigationImageToProject(string fullImagePath, string displayName);

        /// <summary>
        /// Adds a raw tile image to the image management.		
        /// The created tile layer will be hidden in the layer view
        /// </summary>
        /// <param name="fullImagePath">
        /// The navigation image path.
        /// </param>
        /// <param name="displayName">
        /// The display name.
        /// </param>
        /// <param name="position">
        /// Position of the image
        /// </param>
        /// <param name="horizontalFieldWidth">
        /// Width of the image
        /// </param>
        /// <param name="verticalFieldWidth">
        /// Height of the image
        /// </param>
        void AddNavigationImageToProject(string fullImagePath, string displayName,
            Position position, Length horizontalFieldWidth, Length verticalFieldWidth);

        /// <summary>
        /// Saves navigation image alignment on "Good" quality.
        /// </summary>
        /// <param name="navLayer">ILayer instance.</param>
        void SaveNavigationImageAlignment(ILayer navLayer);

        /// <summary>
        /// Deletes navigation image alignment premissions.
        /// </summary>
        void ClearNavigationImageAlignment();

        /// <summary>
        /// Checks if navigation image alignment is stored on file system.
        /// </summary>
        /// <returns>Boolean.</returns>
        bool NavigationImageAlignmentExists();
                
        /// <summary>
        /// Adds the snapshot and returns its FOV Rectangle as in bitmap pixels.
        /// </summary>
        /// <param name="fullImagePath">The full path of the snapshot file.</param>
        /// <param name="prefixSnapshotLayerName">The prefix to user for snapshot layer</param>
        /// <param name="stagePosition">The current target stage position.</param>
        /// <param name="hfw">The hfw.</param>
        /// <param name="rotation">The rotation.</param>
        /// <param name="addAsBackground">The parameter will add the snapshot at the background.</param>
        /// <param name="userSelectedFilePath">False when the file is a temporary one the plug-in wrote.</param>
        /// <returns></returns>
        FovRectangle AddSnapshotToProject(string fullImagePath, string prefixSnapshotLayerName,
            Position stagePosition, Length hfw,
            Angle? rotation = null, bool addAsBackground = false, bool userSelectedFilePath = true);

        /// <summary>
        /// Adds the snapshot and returns its FOV Rectangle as in bitmap pixels.
        /// </summary>
        /// <param name="fullImagePath">The full path of the snapshot file.</param>
        /// <param name="groupDescriptor">The group name to add the snapshot to</param>
        /// <param name="stagePosition">The current target stage position.</param>
        /// <param name="hfw">The hfw.</param>
        /// <param name="rotation">The rotation.</param>
        /// <param name="addAsBackground">The parameter will add the snapshot at the background.</param>
        /// <returns></returns>
        FovRectangle AddSnapshotToProject(string fullImagePath, ImageGroupDescriptor groupDescriptor,
            Position stagePosition, Length hfw,
            Angle? rotation = null, bool addAsBackground = false);

        /// <summary>
        /// Adds an image as a preview tile to an existing tile layer at the given stage position
        /// and field width.
        /// </summary>
        void AddPreviewTileToProject(string fullImagePath, ITileLayer tileLayer, Position stagePosition,
            Length hfw, Angle? rotation = null);

        /// <summary>
        /// Raised when tile acquisition completes.
        /// </summary>
        event EventHandler<TileAcquisitionFinishedEventArgs> TileAcquisitionFinished;

        /// <summary>
        /// Raised as tiles are acquired, with the same argument type as TileAcquisitionFinished.
        /// </summary>
        event EventHandler<TileAcquisitionFinishedEventArgs> TileAcquisitionAcquired;

        /// <summary>
        /// Creates a pyramid of images for the given layer if the data is available or returns
        /// the existing one. Creating a pyramid is a resource-intensive operation (especially
        /// for very large images), so this method should be called in approbriate cases only.
        /// </summary>
        /// <param name="layerGuid"></param>
        /// <returns>A pyramid with the entire data, or one with only an error image if the source data is not available.</returns>
        ImagePyramid GetPyramidForLayer(Guid layerGuid);

        /// <summary>
        /// Builds a pyramid for one channel, Z plane and time frame only, reading tiles through the
        /// given cache.
        /// </summary>
        ImagePyramid CreateSingleChannelPyramid(IImageLayer sourceLayer, int channel, int zPlane, int timeFrame,
                                                Maps.Common.Various.PerseusBitmapCache tileImageProviderCache);

        /// <summary>
        /// Renders the layer pyramid to a file; a null size or format lets the implementation
        /// choose.
        /// </summary>
        void DrawPyramidToFile(Guid layerGuid, string fileName, System.Drawing.Size? desiredSize = null, System.Drawing.Imaging.ImageFormat desiredFormat = null);

        /// <summary>
        /// Renders the layer pyramid to a bitmap no wider than maxWidth pixels.
        /// </summary>
        BitmapSource DrawPyramidToImage(Guid layerGuid, int maxWidth);
    }
}
