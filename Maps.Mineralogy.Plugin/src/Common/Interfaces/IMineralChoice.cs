/*
 * Declares a selectable mineral by name and chemical formula.
 */
namespace Maps.Mineralogy.Plugin.Common.Interfaces
{
    public interface IMineralChoice
    {
		string Name { get; }

		string ChemicalFormula { get; }
    }
}
