/*
 * Holds a mineral's name and chemical formula.
 */
namespace Maps.Mineralogy.Plugin.Common
{
    public class MineralBseCalibration
    {
        public string MineralName { get; set; }
        public string ChemicalFormula { get; set; }
    }
}
