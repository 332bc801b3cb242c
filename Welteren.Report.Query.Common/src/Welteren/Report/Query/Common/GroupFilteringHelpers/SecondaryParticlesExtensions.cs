/*
 * Gets the display name of the reporting group with the given id from the collection's secondary
 * list.
 */
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.Report.Query.Common.ReportingTypes;

namespace Welteren.Report.Query.Common.GroupFilteringHelpers
{
    public static class SecondaryParticlesExtensions
    {
        public static string GetName(this ISecondaryParticles particleCollection, SecondaryListEntryId id)
        {
            return particleCollection.SecondaryList.ReportingGroups[id].Name;
        }

    }
}
