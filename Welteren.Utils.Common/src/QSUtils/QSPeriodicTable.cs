using System;
using System.Collections.Generic;
using System.Linq;

using Welteren.Utils.Common;


namespace Welteren.Utils.Common.QSUtils
{
    /// <summary>
    /// The QSPeriodicTable class contains a listing of all stable elements.
    /// The periodic table is a static object, so the number of elements/associated attributes won't change from system to system.
    /// This component is the basis of a pure ESX/MAPP UI, because ALL ELEMENTAL INFORMATION should be housed here.
    /// </summary>
    /// <remarks>
    /// Information is gleaned from http://www.webelements.com and http://en.wikipedia.org.
    /// Provides the element's atomic number, symbol, weight, name, density (si), melting point and boiling point.
    /// Also provides the element's backscatter coefficient.
    /// </remarks>
    public class QSPeriodicTable
    {
        /// <summary>
        /// Keyed by exact-case symbol; AddElement overwrites on a duplicate symbol, so a repeated
        /// symbol would silently drop the earlier element and shrink Count.
        /// </summary>
        private static readonly IDictionary<string, QSElement> Elements = new Dictionary<string, QSElement>();

        public static readonly int MaxAtomicNumber;

        /// <summary>
        /// Number of elements in the table
        /// </summary>
        public static readonly int Count;

        /// <summary>
        /// Alphabetical list of elements sorted by symbol
        /// </summary>
        public static readonly QSElement[] ElementsBySymbol;

        /// <summary>
        /// Numeric list of elements sorted by atomic number
        /// </summary>
        public static readonly QSElement[] ElementsByNumber;

        /// <summary>
        /// A fancy lookup table of elements - each index is an element's atomic number - so arrays start with a 'null' at the zero index.
        /// </summary>
        public static readonly QSElement[] ElementLookup;

        public static readonly string[] Abbreviations;
        public static readonly string[] ElementNames;

        private static readonly IDictionary<string, string> ElementNameMapping;

        private QSPeriodicTable()
        {
        }

        /// <summary>
        /// Order matters: the name mapping and element data must exist before Count,
        /// MaxAtomicNumber and the derived arrays are built from Elements.
        /// </summary>
        static QSPeriodicTable()
        {
            ElementNameMapping = GetAmericanSpellingCorrections();
            AddElements();
            // Count comes from distinct symbols, 92 with the table as given.
            Count = Elements.Count;

            MaxAtomicNumber = 0;
            foreach (QSElement e in Elements.Values)
            {
                if (e.AtomicNumber > MaxAtomicNumber)
                    MaxAtomicNumber = e.AtomicNumber;
            }

            // Both arrays start in dictionary order and are sorted below; only the sort gives them
            // their documented order.
            ElementsBySymbol = new QSElement[Count];
            ElementsByNumber = new QSElement[Count];

            int i = 0;
            foreach (QSElement e in Elements.Values)
            {
                ElementsBySymbol[i] = e;
                ElementsByNumber[i] = e;
                i++;
            }

            Array.Sort(ElementsBySymbol, new QsElementSymbolComparer());
            Array.Sort(ElementsByNumber, new QsElementAtomicNumberComparer());

            // Sized MaxAtomicNumber + 1 so an atomic number indexes directly; slot 0 stays null,
            // as would any number with no element.
            ElementLookup = new QSElement[MaxAtomicNumber + 1];
            foreach (QSElement e in Elements.Values)
            {
                ElementLookup[e.AtomicNumber] = e;
            }

            // ElementNames and Abbreviations follow ElementsByNumber order, so index i in either
            // matches ElementsByNumber[i]; GetElementByName depends on that.
            ElementNames = new string[Count];
            Abbreviations = new string[Count];
            i = 0;
            foreach (var element in ElementsByNumber)
            {
                ElementNames[i] = element.Name;
                Abbreviations[i] = element.Symbol;
                i++;
            }
        }

        public class QsElementAtomicNumberComparer : global::System.Collections.IComparer
        {
            #region IComparer Members

            /// <summary>
            /// A null or non-QSElement argument throws inside the try; the exception is rethrown
            /// only when AlwaysThrow says so, otherwise the pair compares equal.
            /// </summary>
            int global::System.Collections.IComparer.Compare(object x, object y)
            {
                try
                {
                    QSElement element1 = x as QSElement;
                    QSElement element2 = y as QSElement;
                        
                    if (element1.AtomicNumber < element2.AtomicNumber)
                        return -1;

                    if (element1.AtomicNumber > element2.AtomicNumber)
                        return 1;

                    return 0;
                }
                catch (Exception ex)
                {
                    if (ex.AlwaysThrow())
                        throw;

                    return 0;
                }
            }
            #endregion
        }

        public class QsElementSymbolComparer : global::System.Collections.IComparer
        {
            #region IComparer Members

            int global::System.Collections.IComparer.Compare(object x, object y)
            {
                try
                {
                    QSElement p1 = x as QSElement;
                    QSElement p2 = y as QSElement;

                    // string.Compare here is culture-sensitive, so symbol order can depend on the
                    // current culture.
                    return string.Compare(p1.Symbol, p2.Symbol);
                }
                catch (Exception ex)
                {
                    if (ex.AlwaysThrow())
                        throw;

                    return 0;
                }
            }
            #endregion
        }

        public class QsSymbolAtomicNumberComparer : global::System.Collections.IComparer
        {
            /// <summary>
            /// Compares two objects of type string and returns relative value in terms of atomic number - i.e.
            /// the lesser element would be determined by the atomic number of its element.  Unknown elements are
            /// stacked 'before' all other elements.
            /// </summary>
            /// <param name="x">Symbol of an element #1</param>
            /// <param name="y">Symbol of an element #2</param>
            /// <returns>number relative to atomic weight of the two elements</returns>
            public int Compare(object x, object y)
            {
                var x_element = QSPeriodicTable.GetElement(x as string);
                var y_element = QSPeriodicTable.GetElement(y as string);

                // Catches two unknown symbols, and also the same element under two spellings, as
                // equal.
                if ((object)x_element == (object)y_element) return 0;
                if (x_element == null) return -1;
                if (y_element == null) return 1;

                return x_element.AtomicNumber.CompareTo(y_element.AtomicNumber);
            }
        }

        /// <summary>
        /// Takes a caseless element symbol without regard to whitespace and returns a properly-cased version of the string.
        /// </summary>
        /// <param name="symbol">Any combination of case</param>
        /// <returns>returns a properly-cased version of the string</returns>
        public static string CorrectElementSymbol(string symbol)
        {
            // Empty input gives an empty string, and so does any symbol not in the table; a null
            // symbol throws on Length.
            string correctedSymbol = string.Empty;

            // Example: "cU" becomes "Cu", and "FE" becomes "Fe". Surrounding whitespace is not
            // trimmed, so " cu" gives an empty string.
            if (symbol.Length > 0)
                correctedSymbol += char.ToUpperInvariant(symbol[0]).ToString();

            if (symbol.Length > 1)
                correctedSymbol += symbol.Substring(1).ToLowerInvariant();

            if (!Elements.ContainsKey(correctedSymbol))
                correctedSymbol = string.Empty;

            return correctedSymbol;
        }

        /// <summary>
        /// Takes an atomic number that represents an element (e.g. 29) and gives the symbol Cu.
        /// </summary>
        /// <param name="atomicNumber">valid atomic number</param>
        /// <returns>a proper-cased element symbol</returns>
        public static string ElementSymbol(int atomicNumber)
        {
            var element = GetElement(atomicNumber);
            if (element == null) return string.Empty;
            return element.Symbol;
        }

        /// <summary>
        /// Returns true if the supplied parameter represents an element. False
        /// for any non-matching symbol.
        /// </summary>
        public static bool IsElement(string symbol)
        {
            // Exact-case match only: "cu" returns false here, though GetElement("cu") finds
            // copper.
            return Elements.ContainsKey(symbol);
        }

        /// <summary>
        /// Returns to an element.
        /// </summary>
        public static QSElement GetElement(string symbol)
        {
            if (symbol == null) return null;
            // Tries the exact key first, then falls back to the case-corrected symbol;
            // CorrectElementSymbol returns an empty string for unknown input, and that key is
            // never in the table.
            if (!Elements.TryGetValue(symbol, out QSElement element))
                if (!Elements.TryGetValue(CorrectElementSymbol(symbol), out element))
                    return null;
            return element;
        }

        /// <summary>
        /// Returns the element that matches the atomic number
        /// </summary>
        public static QSElement GetElement(int atomicNumber)
        {
            // Zero, negative or above-table numbers return null instead of indexing out of range.
            if (atomicNumber <= 0 || atomicNumber > MaxAtomicNumber)
                return null;

            return ElementLookup[atomicNumber];
        }

        /// <summary>
        /// Get an element by its name - case insensitive 
        /// </summary>
        public static QSElement GetElementByName(string name)
        {
            if (name == null) return null;

            string correctedName;
            // The mapping lookup ignores case and swaps in the spelling used in the table, so
            // "Aluminium" finds "Aluminum" and "sulfur" finds "Sulphur".
            if (ElementNameMapping.TryGetValue(name, out correctedName))
                name = correctedName;

            int index = Array.FindIndex(
                ElementNames,
                s => string.Compare(s, name, true) == 0);

            if (index == -1)
                return null;

            // The index is valid because ElementNames was filled in ElementsByNumber order.
            return ElementsByNumber[index];
        }

        //relative backscatter from normal incidence from the depth of infinity - bunch of abstract spatial physics
        private static double GetBackscatterValueForCoefficient(double backscatterCoefficient)
        {
            // "a" is the amplitude, betaoo the mean and tau the standard deviation of a Gaussian fit of the
            // hard-coded backscatter coefficient values against calibrated backscatter values.
            var a = 250.90293432314826;
            var betaoo = 0.6236547963257768;
            var tau = 0.2616930877291449;
            // Gaussian in the coefficient: at the mean 0.6237 it gives the peak 250.90; for iron
            // (0.300) the exponent is -0.5*(0.3237/0.2617)^2, about -0.765, giving roughly 116.8.
            return a * (Math.Exp(-0.5 * Math.Pow(backscatterCoefficient - betaoo, 2) / Math.Pow(tau, 2)));
        }

        /// <summary>
        /// Gaussian function with assumptions built in.
        /// Is essentially a wrapper for GetBackscatterValueForCoefficient and reads element backscatter coefficients from the 
        /// periodic table (this is the actual backscatter coefficient - applies to 90% of all types of Z - mostly based on gleaning 
        /// values out of a big graph.
        /// </summary>
        /// <param name="atomicNumber"></param>
        /// <returns></returns>
        public static double GetCalibratedBackscatter(int atomicNumber)
        {
            // GetElement returns null outside 1..MaxAtomicNumber, so an out-of-range number throws
            // NullReferenceException rather than ArgumentOutOfRangeException.
            return GetBackscatterValueForCoefficient(GetElement(atomicNumber).BackscatterCoefficient);
        }

        /// <summary>
        /// Gets the calibrated backscatter that takes into account all elements in a given mineral composition.  Works in the same way as
        /// the single element calculation, except that we do a weighted average based on concentration to arrive at the calibrated value for
        /// all elements.
        /// </summary>
        /// <param name="mineralComposition">key = atomic number of element, value = weight percentage of element</param>
        /// <returns></returns>
        public static double GetCalibratedBackscatter(IEnumerable<KeyValuePair<int, double>> mineralComposition)
        {
            // The weights do not have to sum to 100; each term is divided by the total, so 50/50
            // and 1/1 give the same result. A total of zero gives NaN or infinity. The sequence is
            // enumerated twice, so it must give the same items both times.
            var totalConcentration = mineralComposition.Sum(p => p.Value);

            return mineralComposition.Aggregate(0.0, (runningSum, elementWeight) =>
            {
                var atomicNumber = elementWeight.Key;
                var weight = elementWeight.Value;  

                // The range check runs per item inside Aggregate, so an invalid key only throws
                // once the fold reaches it.
                if (atomicNumber < 1 || atomicNumber > 92)
                    throw new ArgumentOutOfRangeException("mineralComposition", String.Format("You supplied an invalid atomic number ({0}) - must be between 1 and 92 inclusive", atomicNumber));

                double backscatterCoefficient = GetElement(atomicNumber).BackscatterCoefficient;

                // Weighted average of each element's Gaussian value: for 60% Fe and 40% O each
                // value is scaled by 0.6 and 0.4 of the total.
                return runningSum + ((GetBackscatterValueForCoefficient(backscatterCoefficient) * weight) / totalConcentration);
            });
        }

        private static Dictionary<string, string> GetAmericanSpellingCorrections()
        {
            // Keys match without regard to case; values must exactly match the Name used in
            // AddElements, or GetElementByName will miss them.
            return new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase)
                       {
                           {"Aluminium", "Aluminum"},
                           {"Sulfur", "Sulphur"},
                           {"Phosphorous", "Phosphorus"}
                       };
        }

        protected static void AddElement(int atomicNumber, string symbol, double atomicWeight, string name, double density,
            double oxideConversion, double meltingPoint, double boilingPoint, double backscatterCoefficient)
        {
            QSElement newElement = new QSElement(symbol, atomicNumber, atomicWeight, name, density, oxideConversion,
                meltingPoint, boilingPoint, backscatterCoefficient);
            // The indexer assignment replaces an existing entry instead of throwing on a duplicate
            // symbol.
            Elements[symbol] = newElement;
        }

        protected static void AddElements()
        {
            // Argument order is number, symbol, weight, name, density, oxide factor, melting
            // point, boiling point, backscatter coefficient. Several atomic weights are negative
            // and some points are 0; they are stored as given and not checked.
            AddElement(1, "H", 1.00790, "Hydrogen", 0.09000, 0.11190, -259.14, -252.87, 0.01);
            AddElement(2, "He", 4.00260, "Helium", 0.18000, 1.00000, 0, -268.93, 0.021);
            AddElement(3, "Li", 6.94100, "Lithium", 0.53000, 0.46450, 180.54, 1342.00, 0.031);
            AddElement(4, "Be", 9.01220, "Beryllium", 1.85000, 0.36030, 1287.00, 2470.00, 0.043);
            AddElement(5, "B", 10.81100, "Boron", 2.34000, 0.31060, 2075.00, 4000.00, 0.054);
            AddElement(6, "C", 12.01070, "Carbon", 2.26000, 0.27290, 3550.00, 4027.00, 0.0660);
            AddElement(7, "N", 14.00670, "Nitrogen", 1.25000, 0.25940, -210.10, -195.79, 0.079);
            AddElement(8, "O", 15.99940, "Oxygen", 1.43000, 0.00000, -218.30, -182.90, 0.093);
            AddElement(9, "F", 18.99840, "Fluorine", 1.70000, 1.00000, -219.60, -188.12, 0.107);
            AddElement(10, "Ne", 20.17970, "Neon", 0.90000, 1.00000, -248.59, -246.08, 0.121);
            AddElement(11, "Na", 22.98980, "Sodium", 0.97000, 0.74190, 97.72, 883.00, 0.136);
            AddElement(12, "Mg", 24.30500, "Magnesium", 1.74000, 0.60310, 650.00, 1090.00, 0.150);
            AddElement(13, "Al", 26.98150, "Aluminum", 2.70000, 0.52930, 660.32, 2519.00, 0.164);
            AddElement(14, "Si", 28.08550, "Silicon", 2.33000, 0.46740, 1414.00, 2900.00, 0.176);
            AddElement(15, "P", 30.97380, "Phosphorus", 1.82000, 0.43640, 44.20, 280.50, 0.189);
            AddElement(16, "S", 32.06600, "Sulphur", 2.07000, 0.40050, 115.21, 444.72, 0.201);
            AddElement(17, "Cl", 35.45270, "Chlorine", 3.21000, 1.00000, -101.50, -34.04, 0.212);
            AddElement(18, "Ar", 39.94800, "Argon", 0.86000, 1.00000, -189.30, -185.80, 0.223);
            AddElement(19, "K", 39.09830, "Potassium", 1.78000, 0.83020, 63.38, 759.00, 0.233);
            AddElement(20, "Ca", 40.07800, "Calcium", 1.55000, 0.71470, 842.00, 1484.00, 0.243);
            AddElement(21, "Sc", 44.95590, "Scandium", 3.00000, 0.65200, 1541.00, 2830.00, 0.253);
            AddElement(22, "Ti", 47.86700, "Titanium", 4.54000, 0.59950, 1668.00, 3287.00, 0.263);
            AddElement(23, "V", 50.94150, "Vanadium", 6.11000, 0.56020, 1910.00, 3407.00, 0.273);
            AddElement(24, "Cr", 51.99610, "Chromium", 7.19000, 0.68420, 1907.00, 2671.00, 0.282);
            AddElement(25, "Mn", 54.93800, "Manganese", 7.43000, 0.77450, 1246.00, 2061.00, 0.291);
            AddElement(26, "Fe", 55.84500, "Iron", 7.87000, 0.69940, 1538.00, 2861.00, 0.300);
            AddElement(27, "Co", 58.93320, "Cobalt", 8.90000, 0.78650, 1495.00, 2927.00, 0.309);
            AddElement(28, "Ni", 58.69340, "Nickel", 8.90000, 0.78580, 1455.00, 2913.00, 0.317);
            AddElement(29, "Cu", 63.54600, "Copper", 8.96000, 0.79890, 1084.62, 2562.00, 0.325);
            AddElement(30, "Zn", 65.39000, "Zinc", 7.13000, 0.80340, 419.53, 907.00, 0.332);
            AddElement(31, "Ga", 69.72300, "Gallium", 5.91000, 0.74390, 29.76, 2204.00, 0.339);
            AddElement(32, "Ge", 72.61000, "Germanium", 5.32000, 0.69410, 938.30, 2820.00, 0.345);
            AddElement(33, "As", 74.92160, "Arsenic", 5.72000, 0.75740, 817.00, 614.00, 0.350);
            AddElement(34, "Se", 78.96000, "Selenium", 4.79000, 0.62190, 221.00, 685.00, 0.355);
            AddElement(35, "Br", 79.90400, "Bromine", 3.12000, 1.00000, -7.30, 59.00, 0.360);
            AddElement(36, "Kr", 83.80000, "Krypton", 3.75000, 1.00000, -157.36, -153.22, 0.365);
            AddElement(37, "Rb", 85.46780, "Rubidium", 1.63000, 0.91400, 39.31, 688.00, 0.370);
            AddElement(38, "Sr", 87.62000, "Strontium", 2.54000, 0.84560, 777.00, 1382.00, 0.375);
            AddElement(39, "Y", 88.90590, "Yttrium", 4.47000, 0.78740, 1526.00, 3345.00, 0.379);
            AddElement(40, "Zr", 91.22400, "Zirconium", 6.51000, 0.74030, 1855.00, 4409.00, 0.384);
            AddElement(41, "Nb", 92.90640, "Niobium", 8.57000, 0.69900, 2477.00, 4744.00, 0.388);
            AddElement(42, "Mo", 95.94000, "Molybdenum", 10.22000, 0.66650, 2623.00, 4639.00, 0.392);
            AddElement(43, "Tc", -98.00000, "Technetium", 11.50000, 1.00000, 2157.00, 4265.00, 0.396);
            AddElement(44, "Ru", 101.07000, "Ruthenium", 12.37000, 1.00000, 2334.00, 4150.00, 0.400);
            AddElement(45, "Rh", 102.90550, "Rhodium", 12.41000, 0.76280, 1964.00, 3695.00, 0.404);
            AddElement(46, "Pd", 106.42000, "Palladium", 12.02000, 0.86930, 1554.90, 2963.00, 0.408);
            AddElement(47, "Ag", 107.86820, "Silver", 10.50000, 0.93100, 961.78, 2162.00, 0.412);
            AddElement(48, "Cd", 112.41100, "Cadmium", 8.65000, 0.87540, 321.07, 767.00, 0.415);
            AddElement(49, "In", 114.81800, "Indium", 7.31000, 0.82710, 156.60, 2072.00, 0.419);
            AddElement(50, "Sn", 118.71000, "Tin", 7.31000, 0.78770, 231.93, 2602.00, 0.423);
            AddElement(51, "Sb", 121.76000, "Antimony", 6.68000, 0.83530, 630.63, 1587.00, 0.426);
            AddElement(52, "Te", 127.60000, "Tellurium", 4.93000, 0.79950, 449.51, 988.00, 0.430);
            AddElement(53, "I", 126.90450, "Iodine", 6.24000, 0.76040, 113.70, 184.30, 0.433);
            AddElement(54, "Xe", 131.29000, "Xenon", 5.90000, 1.00000, -111.80, -108.00, 0.436);
            AddElement(55, "Cs", 132.90550, "Cesium", 1.87000, 0.94320, 28.44, 671.00, 0.439);
            AddElement(56, "Ba", 137.32700, "Barium", 3.59000, 0.89570, 727.00, 1870.00, 0.443);
            AddElement(57, "La", 138.90550, "Lanthanum", 6.15000, 0.85270, 919.00, 3464.00, 0.446);
            AddElement(58, "Ce", 140.11600, "Cerium", 6.77000, 0.85380, 798.00, 3360.00, 0.449);
            AddElement(59, "Pr", 140.90760, "Praseodymium", 6.77000, 0.85450, 931.00, 3290.00, 0.452);
            AddElement(60, "Nd", 144.24000, "Neodymium", 7.01000, 0.85740, 1021.00, 3100.00, 0.455);
            AddElement(61, "Pm", -145.00000, "Promethium", 7.30000, 0.85940, 1100.00, 3000.00, 0.458);
            AddElement(62, "Sm", 150.36000, "Samarium", 7.52000, 0.86240, 1072.00, 1803.00, 0.461);
            AddElement(63, "Eu", 151.96400, "Europium", 5.24000, 0.86360, 822.00, 1527.00, 0.463);
            AddElement(64, "Gd", 157.25000, "Gadolinium", 7.87000, 0.86760, 1313.00, 3250.00, 0.466);
            AddElement(65, "Tb", 158.92530, "Terbium", 8.23000, 0.86880, 1356.00, 3230.00, 0.469);
            AddElement(66, "Dy", 162.50000, "Dysprosium", 8.55000, 0.87130, 1412.00, 2567.00, 0.472);
            AddElement(67, "Ho", 164.93030, "Holmium", 8.80000, 0.87300, 1474.00, 2700.00, 0.474);
            AddElement(68, "Er", 167.26000, "Erbium", 9.07000, 0.87450, 1497.00, 2868.00, 0.477);
            AddElement(69, "Tm", 168.93420, "Thulium", 9.32000, 0.87560, 1545.00, 1950.00, 0.479);
            AddElement(70, "Yb", 173.04000, "Ytterbium", 6.90000, 0.87820, 819.00, 1196.00, 0.482);
            AddElement(71, "Lu", 174.96700, "Lutetium", 9.84000, 0.87940, 1663.00, 3402.00, 0.485);
            AddElement(72, "Hf", 178.49000, "Hafnium", 13.31000, 0.84800, 2233.00, 4603.00, 0.487);
            AddElement(73, "Ta", 180.94790, "Tantalum", 16.65000, 0.81900, 3017.00, 5458.00, 0.490);
            AddElement(74, "W", 183.84000, "Tungsten", 19.35000, 0.85180, 3422.00, 5555.00, 0.492);
            AddElement(75, "Re", 186.20700, "Rhenium", 21.04000, 0.85340, 3186.00, 5596.00, 0.495);
            AddElement(76, "Os", 190.23000, "Osmium", 22.60000, 0.74820, 3033.00, 5012.00, 0.498);
            AddElement(77, "Ir", 192.21700, "Iridium", 22.40000, 0.85730, 2466.00, 4428.00, 0.501);
            AddElement(78, "Pt", 195.07800, "Platinum", 21.45000, 0.85910, 1768.30, 3825.00, 0.504);
            AddElement(79, "Au", 196.96660, "Gold", 19.32000, 0.96100, 1064.18, 2856.00, 0.507);
            AddElement(80, "Hg", 200.59000, "Mercury", 13.55000, 0.92610, -38.83, 356.73, 0.509);
            AddElement(81, "Tl", 204.38330, "Thallium", 11.85000, 0.89490, 304.00, 1473.00, 0.510);
            AddElement(82, "Pb", 207.20000, "Lead", 11.35000, 0.92830, 327.46, 1749.00, 0.512);
            AddElement(83, "Bi", 208.98040, "Bismuth", 9.75000, 0.89700, 271.30, 1564.00, 0.513);
            AddElement(84, "Po", -209.00000, "Polonium", 9.32000, 0.81400, 254.00, 962.00, 0.515);
            AddElement(85, "At", -210.00000, "Astatine", 6.35000, 0.78950, 302.00, 0.00, 0.516);
            AddElement(86, "Rn", -222.00000, "Radon", 9.73000, 1.00000, -71.00, -61.70, 0.517);
            AddElement(87, "Fr", -223.00000, "Francium", 1.87000, 0.96540, 0, 0, 0.518);
            AddElement(88, "Ra", 226.02500, "Radium", 5.50000, 0.93390, 700.00, 1737.00, 0.519);
            AddElement(89, "Ac", 227.02800, "Actinium", 10.07000, 0.90440, 1050.00, 3200.00, 0.520);
            AddElement(90, "Th", 232.03810, "Thorium", 15.40000, 0.87880, 1750.00, 4820.00, 0.521);
            AddElement(91, "Pa", 231.03590, "Protactinium", 11.72000, 0.90590, 1572.00, 4000.00, 0.522);
            AddElement(92, "U", 238.02890, "Uranium", 20.20000, 0.84800, 1135.00, 3927.00, 0.523);
        }
    }
}
