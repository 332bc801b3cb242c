namespace Rendario.Applications.Common.Omp.Interface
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
