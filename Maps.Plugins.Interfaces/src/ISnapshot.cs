/*
 * Reports whether the microscope can take a snapshot here with a given HFW.
 */
namespace Maps.Plugins.Interfaces
{
    public interface ISnapshot
    {
        bool SnapshotHereWithHfwSupported { get; }
    }
}
