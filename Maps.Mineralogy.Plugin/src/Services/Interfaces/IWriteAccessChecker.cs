/*
 * Answers whether a given directory can be written to.
 */
namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IWriteAccessChecker
    {
        bool HasWriteAccess(string directory);
    }
}
