/*
 * Provides the mineralogy system directory as a read-only string.
 */
namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IMineralogySystemDataService
    {
        string MineralogySystemDirectory { get; }
    }
}
