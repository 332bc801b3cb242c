namespace Welteren.BasicTypes.Models
{
    /// <summary>
    /// Names of the mineral database tables that entities map to by name.
    /// </summary>
    public enum MineralDatabaseTable
    {
        SegmentationSettings
    }
}
