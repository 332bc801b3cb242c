namespace Maps.Common.PerseusBase
{
    /// <summary>
    /// A job that acquires one tile layer.
    /// </summary>
    public interface ISingleAcquisitionJob : IAcquisitionJob
    {
    }

    /// <summary>
    /// A job that acquires preview images of chosen tiles.
    /// </summary>
    public interface ITilePreviewJob : IJob
    {
    }

    /// <summary>
    /// A job that acquires a single snapshot image.
    /// </summary>
    public interface ISnapshotJob : IJob
    {
    }
}
