/*
 * Declares a parameterless copy; the source and target are fixed elsewhere.
 */
namespace Maps.Mineralogy.Plugin.Common.Interfaces
{
    public interface IDirectoryCopier
    {
        void Copy();
    }
}
