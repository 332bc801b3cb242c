/*
 * Copies the mineral id and the long-acquisition photon minimum out of a RuleSet into a read-only
 * object exposed through IRuleSet.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Maps.Mineralogy.Plugin.Common.Interfaces;

namespace Maps.Mineralogy.Plugin.Common
{
    public class NanominMineralRuleSet : IRuleSet
    {
        public System.Guid MineralId { get; }
        public int? LongAcquisitionMinimumPhotons { get; }
        
        public NanominMineralRuleSet(RuleSet ruleSet)
        {
            // Builds a System.Guid from the mineral id's byte form. A rule set without a Mineral
            // throws here, while a null photon minimum is copied as null.
            this.MineralId = new System.Guid(ruleSet.Mineral.Id.AsGuid.ToByteArray());
            this.LongAcquisitionMinimumPhotons = ruleSet.LongAcquisitionMinimumPhotons;
        }
    }
}
