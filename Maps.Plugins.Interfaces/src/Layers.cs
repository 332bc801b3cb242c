using System;
using System.Collections.Generic;
using System.ComponentModel;
using Maps.Plugins.DataTypes;
using Rendario.Applications.Perseus.Base.Types;
using Angle = Rendario.Applications.Perseus.Base.Types.Angle;

namespace Maps.Plugins.Interfaces
{
    /// <summary>
    /// A layer of the project tree.
    /// </summary>
    public interface ILayer : INotifyPropertyChanged
    {
        Guid Guid { get; }

        string DisplayName { get; set; }

        LayerPermission Permissions { get; set; }
    }

    /// <summary>
    /// A layer that holds other layers.
    /// </summary>
    public interface ILayerGroup : ILayer
    {
        IList<ILayer> Layers { get; }

        Guid PluginGuid { get; set; }

        bool IsExpanded { get; set; }
    }

    /// <summary>
    /// A layer drawn in the viewer.
    /// </summary>
    public interface IVisibleLayer : ILayer, ILayerPluginInfo
    {
        new Guid PluginGuid { get; set; }

        PositionValue StagePosition { get; }

        System.Windows.Media.Matrix AggregatedTransform { get; }

        bool HiddenInTreeview { get; }

        bool Visible { get; set; }

        bool ParentVisible { get; }

        double Opacity { get; set; }
    }

    /// <summary>
    /// A visible layer made of several image channels.
    /// </summary>
    public interface IMultiChannelVisibleLayer : IVisibleLayer
    {
        IList<IChannelDefinition> ChannelDefinitions { get; }

        IList<IChannelGroup> ChannelGroups { get; }

        IChannelGroup CreateChannelGroup();

        void AddChannelGroup(IChannelGroup channelGroup);

        void RemoveChannelGroup(IChannelGroup channelGroup);

        IChannelDefinition CreateChannel(ushort minValue, ushort maxValue);

        void AddChannel(IChannelDefinition channel);

        void ClearChannels();

        /// <summary>Opacity of additive channels; null leaves the host default.</summary>
        double? AdditiveOpacity { get; set; }
    }

    /// <summary>
    /// Names the plug-in a layer belongs to.
    /// </summary>
    public interface ILayerPluginInfo
    {
        Guid PluginGuid { get; }
    }

    /// <summary>
    /// A grid of tiles acquired with one set of parameters.
    /// </summary>
    public interface ITileLayer : IImageLayer, ILayerPluginInfo
    {
        event EventHandler DisplayNameChanged;

        int Columns { get; set; }

        int Rows { get; set; }

        ITileCollection Tiles { get; }

        int TilePixelWidth { get; }

        int TilePixelHeight { get; }

        Length TileHfw { get; set; }

        Length TileVfw { get; }

        Angle ScanRotation { get; set; }

        bool AutoHistogramEqualization { get; set; }

        Position Origin { get; }

        int FirstPlaneIndex { get; }

        bool HasAcquiredTiles { get; }

        bool AllTilesAreAcquired { get; }

        System.Windows.Media.PixelFormat PixelFormat { get; set; }

        bool IsDestroyed { get; }

        uint Planes { get; }

        int TimeFrames { get; }

        /// <summary>
        /// Overlap of neighbouring tiles as a fraction of the tile width and height.
        /// </summary>
        double HorizontalOverlap { get; }

        double VerticalOverlap { get; }

        Length TotalHfw { get; }

        Maps.Plugins.DataTypes.TileAcquisitionOrder TileAcquisitionOrder { get; }

        bool IsSelected { get; }

        int DisplayPlaneIndex { get; }

        /// <summary>
        /// Raised when a parameter that changes the layer's data size changed.
        /// </summary>
        event EventHandler<string> DataSizeParameterChanged;

        void SetScanResolution(int width, int height);
    }

    /// <summary>
    /// One tile of a tile layer.
    /// </summary>
    public interface ITile
    {
        int Row { get; }

        int Column { get; }

        bool Acquired { get; set; }

        bool Queued { get; set; }

        bool InProgress { get; }

        object PluginParametersObject { get; set; }
    }

    /// <summary>
    /// One image channel of a layer.
    /// </summary>
    public interface IChannelDefinition : INotifyPropertyChanged
    {
        int Index { get; }

        string Name { get; set; }

        System.Drawing.Color Color { get; set; }

        Guid Guid { get; }

        Guid? GroupGuid { get; set; }

        string DisplayName { get; set; }

        bool DisplayNameLocked { get; set; }

        int DisplayOrder { get; set; }

        System.Windows.Media.Color IntensityColor { get; set; }

        bool IsAdditive { get; set; }

        bool CanBeStitched { get; set; }

        bool IsVisible { get; set; }

        bool ZeroIsTransparent { get; set; }

        System.Windows.Media.Color DisplayColor { get; set; }

        ushort UserMinPixelIntensity { get; set; }

        ushort UserMaxPixelIntensity { get; set; }

        IReadOnlyDictionary<string, string> Metadata { get; }

        void SetMetadata(string key, string value);

        void ApplyChanges();
    }

    /// <summary>
    /// A set of channels shown together.
    /// </summary>
    public interface IChannelGroup
    {
        string Name { get; }

        IList<IChannelDefinition> Channels { get; }

        Guid Guid { get; }

        string DisplayName { get; set; }

        bool IsVisible { get; set; }

        IDictionary<string, string> MetaData { get; }
    }

    /// <summary>
    /// One plane of a volume image.
    /// </summary>
    public interface IPlaneInfo
    {
        int Index { get; }

        LengthValue Distance { get; }
    }

    /// <summary>
    /// Bytes a layer takes or will take on disk: core data, pyramid and other.
    /// </summary>
    public struct DataSize
    {
        public DataSize(long coreBytes, long pyramidBytes, long otherBytes)
        {
            CoreBytes = coreBytes;
            PyramidBytes = pyramidBytes;
            OtherBytes = otherBytes;
        }

        public long CoreBytes { get; }

        public long PyramidBytes { get; }

        public long OtherBytes { get; }

        public long TotalBytes => CoreBytes + PyramidBytes + OtherBytes;

        public long Total => TotalBytes;

        // A pyramid estimate made for one channel.
        public long PerChannel => PyramidBytes;

        public static DataSize operator +(DataSize a, DataSize b) => new DataSize(a.CoreBytes + b.CoreBytes, a.PyramidBytes + b.PyramidBytes, a.OtherBytes + b.OtherBytes);
    }

    /// <summary>
    /// The field of view the microscope shows now.
    /// </summary>
    public interface IFovRectangle
    {
        FovRectangle Rectangle { get; }
    }

    /// <summary>
    /// A problem found when validating a tile layer.
    /// </summary>
    public interface IValidationError
    {
        string Message { get; }

        bool IsBlocking { get; }
    }
}
