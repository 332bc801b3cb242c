/*
 * Steps an autoloader reports. None is not the first member, so default(AutoLoaderAction) is
 * Docking, not None.
 */
namespace TemApp.OneOmp.Interfaces.SampleLoading
{
    public enum AutoLoaderAction
    {
        Docking,
        Done,
        EndAccessOctagon,
        Initializing,
        Loading,
        MappingSlot,
        None,
        Other,
        UnDocking,
        Unloading
    }
}
