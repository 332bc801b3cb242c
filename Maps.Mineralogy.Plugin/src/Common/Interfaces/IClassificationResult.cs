/*
 * Declares a classification outcome as a solid-solution name plus an unknown flag.
 */
using Rendario.Applications.SelveLix.BasicTypes;

namespace Maps.Mineralogy.Plugin.Common.Interfaces
{
    public interface IClassificationResult
    {
        SolidSolutionName SolidSolutionName { get; }

        bool IsUnknown { get; }
    }
}
