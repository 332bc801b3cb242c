/*
 * Log that can move to another folder or be closed.
 */
namespace Maps.LoggingService
{
    public interface IRelocatable
    {
        void Relocate(string newPath);

        void Close();
    }
}
