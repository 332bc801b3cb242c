/*
 * Parses a Pathfinder map folder, given by its path, into a Project.
 */
using Welteren.BasicTypes.Pathfinder;

namespace Rendario.Meltetra.Business.Interfaces
{
    public interface IPathfinderParseService
    {
        Project ParseMapEdsFolder(string folderPath);
    }
}
