/*
 * Loads the mineral choices once from the embedded AllMinerals.csv and returns that same list
 * instance to every caller, so a change made by one caller is seen by all the others.
 */
namespace Maps.Mineralogy.Plugin.Services
{
    using Maps.Mineralogy.Plugin.Common;
    using Maps.Mineralogy.Plugin.Common.Interfaces;
    using Maps.Mineralogy.Plugin.Services.Interfaces;
    using System.Collections.Generic;

    public class BseCalibrationMineralChoiceService: IBseCalibrationMineralChoiceService
    {
        private readonly List<IMineralChoice> allMinerals;

        public BseCalibrationMineralChoiceService(IEmbeddedResourceReader embeddedResourceReader)
        {
            this.allMinerals = new List<IMineralChoice>();
            string[] mineralChoiceStrings = embeddedResourceReader.ReadAllTextFromEmbeddedFile("AllMinerals.csv").Split('\n');
            // Starts at 1 to skip the header line. Every later line needs at least two
            // comma-separated fields, or indexing the second field throws; an empty line fails the
            // same way. Trim removes any trailing carriage return.
            for (var i = 1; i < mineralChoiceStrings.Length; i++)
            {
                var mineralChoiceString = mineralChoiceStrings[i].Split(',');
                allMinerals.Add(new MineralChoice(mineralChoiceString[0].Trim(), mineralChoiceString[1].Trim()));
            }
        }

        public List<IMineralChoice> GetAllMineralChoices()
        {
            return allMinerals;
        }
    }
}
