namespace MLWS.Extensions
{
    /// <summary>
    /// File helpers of the client; DeviceClassModel names it and calls no member of it.
    /// </summary>
    public static class FileInfoExtensions
    {
    }
}
