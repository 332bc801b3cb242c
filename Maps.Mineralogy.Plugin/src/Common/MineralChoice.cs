/*
 * Immutable name and chemical formula of a mineral, set once through the constructor.
 */
using Maps.Mineralogy.Plugin.Common.Interfaces;

namespace Maps.Mineralogy.Plugin.Common
{
    public class MineralChoice : IMineralChoice
    {
        public string Name { get; private set; }
        public string ChemicalFormula { get; private set; }

        public MineralChoice(string name, string chemicalFormula)
        {
            Name = name;
            ChemicalFormula = chemicalFormula;
        }
    }
}
