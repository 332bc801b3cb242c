using Rendario.Applications.SelveLix.BasicTypes.MineralDatabase;
using Welteren.Utils.Common.QSUtils;
using System.Collections.Generic;

namespace Rendario.Applications.SelveLix.BasicTypes.Report
{
    /// <summary>
    /// How one element is shared among the minerals of a sample.
    /// </summary>
    public struct ElementalDeportment
    {
        /// <summary>
        /// Element the deportment describes.
        /// </summary>
        public QSElement Element;
        /// <summary>
        /// The total mass of element (stoichiometrically) relative to the total mineral mass.  This value must be a number
        /// greater than 0, and must be less than or equal to 1.  As a ratio it can also be interpreted as a percentage.
        /// </summary>
        public  double ElementMass;

        /// <summary>
        /// The relative amount of element stoichiometrically deported to each mineral.
        /// </summary>
        public Dictionary<CompositionalRangeEntry, double> Deportment;
    }
}
