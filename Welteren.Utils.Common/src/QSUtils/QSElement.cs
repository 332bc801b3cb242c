/*
 * Builds chemical element records and attaches X-ray emission energies taken from two flat static
 * tables. On first use of the type, the static constructor checks the table lengths and slices
 * them into one XrayEnergy per atomic number from 1 to 92. It stores these in a list whose index
 * equals the atomic number, and each instance constructor reads the entry for its own atomic
 * number. XrayEnergy groups the energies into K, L and M line objects behind a shared ILine
 * interface, and each group reports a default energy and a set of labelled values. Equality and
 * ordering both go through QSElementComparer's shared instance, which compares names without
 * regard to case.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Welteren.Utils.Common.QSUtils
{
    /// <summary>
    /// Represents basic elemental data.
    /// </summary>
    public sealed class QSElement : IComparable, IComparable<QSElement>
    {
        #region Static (Table of Element data)

        /// <summary>
        /// The X-ray energies of the elements, indexed by atomic number.
        /// </summary>
        private static readonly List<XrayEnergy> XrayEnergies;

        // Some aliases for readability.
        private const double NaN = double.NaN;

        // The number of data items per element.  
        private const int NumElementLinesInFirstList = 9;

        // Static array of data for many stuff common to all elements.

        private static readonly double[] ElementalEnergyLines = new double[]
        {
            //K-Alpha1  K-Alpha2     K-Beta1   L-Alpha1   L-Alpha2    L-Beta1    L-Beta2   L-Gamma1        Mz                        
            13.6,          NaN,          NaN,       NaN,       NaN,        NaN,       NaN,        NaN,       NaN,  // HYDROGEN
            24.6,          NaN,          NaN,       NaN,       NaN,        NaN,       NaN,        NaN,       NaN,  // HELIUM
            54.3,          NaN,          NaN,       NaN,       NaN,        NaN,       NaN,        NaN,       NaN,  // LITHIUM
            108.5,         NaN,          NaN,       NaN,       NaN,        NaN,       NaN,        NaN,       NaN,  // BERYLLIUM
            183.3,         NaN,          NaN,       NaN,       NaN,        NaN,       NaN,        NaN,       NaN,  // BORON  
            277,           NaN,          NaN,       NaN,       NaN,        NaN,       NaN,        NaN,       NaN,  // CARBON 
            392.4,         NaN,          NaN,       NaN,       NaN,        NaN,       NaN,        NaN,       NaN,  // NITROGEN
            524.9,         NaN,          NaN,       NaN,       NaN,        NaN,       NaN,        NaN,       NaN,  // OXYGEN 
            676.8,         NaN,          NaN,       NaN,       NaN,        NaN,       NaN,        NaN,       NaN,  // FLUORINE
            848.6,         848.6,        NaN,       NaN,       NaN,        NaN,       NaN,        NaN,       NaN,  // NEON
            1040.98,       1040.98,      1071.1,    NaN,       NaN,        NaN,       NaN,        NaN,       NaN,  // SODIUM
            1253.6,        1253.6,       1302.2,    NaN,       NaN,        NaN,       NaN,        NaN,       NaN,  // MAGNESIUM
            1486.7,        1486.27,      1557.45,   NaN,       NaN,        NaN,       NaN,        NaN,       NaN,  // ALUMINUM
            1739.98,       1739.38,      1835.94,   NaN,       NaN,        NaN,       NaN,        NaN,       NaN,  // SILICON
            2013.7,        2012.7,       2139.1,    NaN,       NaN,        NaN,       NaN,        NaN,       NaN,  // PHOSPHORUS
            2307.84,       2306.64,      2464.04,   NaN,       NaN,        NaN,       NaN,        NaN,       NaN,  // SULFUR
            2622.39,       2620.78,      2815.6,    NaN,       NaN,        NaN,       NaN,        NaN,       NaN,  // CHLORINE
            2957.7,        2955.63,      3190.5,    NaN,       NaN,        NaN,       NaN,        NaN,       NaN,  // ARGON
            3313.8,        3311.1,       3589.6,    NaN,       NaN,        NaN,       NaN,        NaN,       NaN,  // POTASSIUM
            3691.68,       3688.09,      4012.7,    341.3,     341.3,      344.9,     NaN,        NaN,       NaN,  // CALCIUM
            4090.6,        4086.1,       4460.5,    395.4,     395.4,      399.6,     NaN,        NaN,       NaN,  // SCANDIUM
            4510.84,       4504.86,      4931.81,   452.2,     452.2,      458.4,     NaN,        NaN,       NaN,  // TITANIUM
            4952.2,        4944.64,      5427.29,   511.3,     511.3,      519.2,     NaN,        NaN,       NaN,  // VANADIUM
            5414.72,       5405.51,      5946.71,   572.8,     572.8,      582.8,     NaN,        NaN,       NaN,  // CHROMIUM
            5898.75,       5887.65,      6490.45,   637.4,     637.4,      648.8,     NaN,        NaN,       NaN,  // MANGANESE
            6403.84,       6390.84,      7057.98,   705.0,     705.0,      718.5,     NaN,        NaN,       NaN,  // IRON
            6930.32,       6915.3,       7649.43,   776.2,     776.2,      791.4,     NaN,        NaN,       NaN,  // COBALT
            7478.15,       7460.89,      8264.66,   851.5,     851.5,      868.8,     NaN,        NaN,       NaN,  // NICKEL
            8047.78,       8027.83,      8905.29,   929.7,     929.7,      949.8,     NaN,        NaN,       NaN,  // COPPER
            8638.86,       8615.78,      9572.0,    1011.7,    1011.7,     1034.7,    NaN,        NaN,       NaN,  // ZINC
            9251.74,       9224.82,      10264.2,   1097.92,   1097.92,    1124.8,    NaN,        NaN,       NaN,  // GALLIUM
            9886.42,       9855.32,      10982.1,   1188.0,    1188.0,     1218.5,    NaN,        NaN,       NaN,  // GERMANIUM
            10543.72,      10507.99,     11726.2,   1282.0,    1282.0,     1317.0,    NaN,        NaN,       NaN,  // ARSENIC
            11222.4,       11181.4,      12495.9,   1379.1,    1379.1,     1419.23,   NaN,        NaN,       NaN,  // SELENIUM
            11924.2,       11877.6,      13291.4,   1480.43,   1480.43,    1525.9,    NaN,        NaN,       NaN,  // BROMINE
            12649.0,       12598.0,      14112.0,   1586.0,    1586.0,     1636.6,    NaN,        NaN,       NaN,  // KRYPTON
            13395.3,       13335.8,      14961.3,   1694.13,   1692.56,    1752.17,   NaN,        NaN,       NaN,  // RUBIDIUM
            14165.0,       14097.90,     15835.7,   1806.56,   1804.74,    1871.72,   NaN,        NaN,       NaN,  // STRONTIUM
            14958.4,       14882.9,      16737.8,   1922.56,   1920.47,    1995.84,   NaN,        NaN,       NaN,  // YTTRIUM
            15775.1,       15690.9,      17667.8,   2042.36,   2039.9,     2124.4,    2219.4,     2302.7     ,145,  // ZIRCONIUM
            16615.1,       16521.0,      18622.5,   2165.89,   2163.0,     2257.4,    2367.0,     2461.8     ,162,  // NIOBIUM
            17479.34,      17473.4,      19608.3,   2293.16,   2289.85,    2394.81,   2518.3,     2623.5     ,185,  // MOLYBDENUM
            18367.1,       18250.8,      20619.0,   2424.0,    2420.0,     2538.0,    2674.0,     2792.0     ,NaN,  // TECHNETIUM
            19279.2,       19150.4,      21656.8,   2558.55,   2554.31,    2683.23,   2836.0,     2964.5     ,230,  // RUTHENIUM
            20216.1,       20073.7,      22723.6,   2696.74,   2692.05,    2834.41,   3001.3,     3143.8     ,252,  // RHODIUM
            21177.1,       21020.1,      23818.7,   2838.61,   2833.29,    2990.22,   3171.79,    3328.7     ,270,  // PALLADIUM
            22161.92,      21990.30,     24942.4,   2984.31,   2978.21,    3150.94,   3347.81,    3519.59    ,290,  // SILVER
            23173.6,       22984.1,      26095.5,   3133.73,   3126.91,    3316.57,   3528.12,    3716.86    ,335,  // CADMIUM
            24209.7,       24002.0,      27275.9,   3286.94,   3279.29,    3487.21,   3713.81,    3920.81    ,360,  // INDIUM
            25271.3,       25044.0,      28486.0,   3443.98,   3435.42,    3662.8,    3904.86,    4131.12    ,387,  // TIN
            26359.1,       26110.8,      29725.6,   3604.72,   3595.32,    3843.57,   4100.78,    4347.79    ,420,  // ANTIMONY
            27472.3,       27201.7,      30995.7,   3769.33,   3758.8,     4029.58,   4301.7,     4570.9     ,460,  // TELLURIUM
            28612.0,       28317.2,      32294.7,   3937.65,   3926.04,    4220.72,   4507.5,     4800.9     ,512,  // IODINE
            29779.0,       29458.0,      33624.0,   4109.9,    NaN,        NaN,       NaN,        NaN        ,NaN,  // XENON
            30972.8,       30625.1,      34986.9,   4286.5,    4272.2,     4619.8,    4935.9,     5280.4     ,715,  // CESIUM
            32193.6,       31817.1,      36378.2,   4466.26,   4450.9,     4827.53,   5156.5,     5531.1     ,775,  // BARIUM
            33441.8,       33034.1,      37801.0,   4650.97,   4634.23,    5042.1,    5383.5,     5788.5     ,833,  // LANTHANUM
            34719.7,       34278.9,      39257.3,   4840.2,    4823.0,     5262.2,    5613.4,     6052.0     ,883,  // CERIUM
            36026.3,       35550.2,      40748.2,   5033.7,    5013.5,     5488.9,    5850.0,     6322.1     ,929,  // PRASEODYMIUM
            37361.0,       36847.4,      42271.3,   5230.4,    5207.7,     5721.6,    6089.4,     6602.1     ,978,  // NEODYMIUM
            38724.7,       38171.2,      43826.0,   5432.5,    5407.8,     5961.0,    6339.0,     6892.0     ,NaN,  // PROMETHIUM
            40118.1,       39522.4,      45413.0,   5636.1,    5609.0,     6205.1,    6586.0,     7178.0     ,1081, // SAMARIUM
            41542.2,       40901.9,      47037.9,   5845.7,    5816.6,     6456.4,    6843.2,     7480.3     ,1131, // EUROPIUM
            42996.2,       42308.9,      48697.0,   6057.2,    6025.0,     6713.2,    7102.8,     7785.8     ,1185, // GADOLINIUM
            44481.6,       43744.1,      50382.0,   6272.8,    6238.0,     6978.0,    7366.7,     8102.0     ,1240, // TERBIUM
            45998.4,       45207.8,      52119.0,   6495.2,    6457.7,     7247.7,    7635.7,     8418.8     ,1293, // DYSPROSIUM
            47546.7,       46699.7,      53877.0,   6719.8,    6679.5,     7525.3,    7911.0,     8747.0     ,1348, // HOLMIUM
            49127.7,       48221.1,      55681.0,   6948.7,    6905.0,     7810.9,    8189.0,     9089.0     ,1406, // ERBIUM
            50741.6,       49772.6,      57517.0,   7179.9,    7133.1,     8101.0,    8468.0,     9426.0     ,1462, // THULIUM
            52388.9,       51354.0,      59370.0,   7415.6,    7367.3,     8401.8,    8758.8,     9780.1     ,1521.4, // YTTERBIUM
            54069.8,       52965.0,      61283.0,   7655.5,    7604.9,     8709.0,    9048.9,     10143.4    ,1581.3, // LUTETIUM
            55790.2,       54611.4,      63234.0,   7899.0,    7844.6,     9022.7,    9347.3,     10515.8    ,1644.6, // HAFNIUM
            57532.0,       56277.0,      65223.0,   8146.1,    8087.9,     9343.1,    9651.8,     10895.2    ,1710, // TANTALUM
            59318.24,      57981.7,      67244.3,   8397.6,    8335.2,     9672.35,   9961.5,     11285.9    ,1775.4, // TUNGSTEN
            61140.3,       59717.9,      69310.0,   8652.5,    8586.2,     10010.0,   10275.2,    11685.4    ,1842.5, // RHENIUM
            63000.5,       61486.7,      71413.0,   8911.7,    8841.0,     10355.3,   10598.5,    12095.3    ,1910.2, // OSMIUM
            64895.6,       63286.7,      73560.8,   9175.1,    9099.5,     10708.3,   10920.3,    12512.6    ,1979.9, // IRIDIUM
            66832.0,       65112.0,      75748.0,   9442.3,    9361.8,     11070.7,   11250.5,    12942.0    ,2050.5, // PLATINUM
            68803.7,       66989.5,      77984.0,   9713.3,    9628.0,     11442.3,   11584.7,    13381.7    ,2122.9, // GOLD
            70819.0,       68895.0,      80253.0,   9988.8,    9897.6,     11822.6,   11924.1,    13830.1    ,2195.3, // MERCURY
            72871.5,       70831.9,      82576.0,   10268.5,   10172.8,    12213.3,   12271.5,    14291.5    ,2270.6, // THALLIUM
            74969.4,       72804.2,      84936.0,   10551.5,   10449.5,    12613.7,   12622.6,    14764.4    ,2345.5, // LEAD
            77107.9,       74814.8,      87343.0,   10838.8,   10730.91,   13023.5,   12979.9,    15247.7    ,2422.6, // BISMUTH
            79290.0,       76862.0,      89800.0,   11130.8,   11015.8,    13447.0,   13340.4,    15744.0    ,NaN,  // POLONIUM
            81520.0,       78950.0,      92300.0,   11426.8,   11304.8,    13876.0,   NaN,        16251.0    ,NaN,  // ASTATINE
            83780.0,       81070.0,      94870.0,   11727.0,   11597.9,    14316.0,   NaN,        16770.0    ,NaN,  // RADON
            86100.0,       83230.0,      97470.0,   12031.3,   11895.0,    14770.0,   14450.0,    17303.0    ,NaN,  // FRANCIUM
            88470.0,       85430.0,      100130.0,  12339.7,   12196.2,    15235.8,   14841.4,    17849.0    ,NaN,  // RADIUM
            90884.0,       87670.0,      102850.0,  12652.0,   12500.8,    15713.0,   NaN,        18408.0    ,NaN,  // ACTINIUM
            93350.0,       89953.0,      105609.0,  12968.7,   12809.6,    16202.2,   15623.7,    18982.5    ,2996.1, // THORIUM
            95868.0,       92287.0,      108427.0,  13290.7,   13122.2,    16702.0,   16024.0,    19568.0    ,3082.3, // PROTACTINIUM
            98439.0,       94665.0,      111300.0,  13614.7,   13438.8,    17220.0,   16428.3,    20167.1    ,3170.8  // URANIUM
        };

        /// <summary>
        /// The number of M-line values per element.
        /// </summary>
        private const int NumElementLinesInSecondList = 4;

        /// <summary>
        /// An array containing the M-line energies for elements 30 through 92.
        /// </summary>
        private static readonly double[] M_line_Energies = new double[]
        {
            // Ma       Mb      Mg       Mz                            
            NaN,     NaN,     NaN,     9.2,  // Zn
            NaN,     NaN,     NaN,     16.7, // Ga
            NaN,     NaN,     NaN,     26.8, // Ge
            NaN,     NaN,     NaN,     38.7, // As
            NaN,     NaN,     NaN,     52.5, // Se
            NaN,     NaN,     NaN,     67.0, // Br
            NaN,     NaN,     NaN,     80.9, // Kr
            NaN,     NaN,     NaN,     96.7, // Rb
            NaN,     NaN,     NaN,     114.4,// Sr
            NaN,     NaN,     NaN,     133.3,// Y
            NaN,     NaN,     NaN,     152.6,// Zr
            NaN,     NaN,     355.24,  172.4,// Nb
            NaN,     NaN,     390.74,  193.5,// Mo
            NaN,     NaN,     426.02,  215.3,// Tc
            NaN,     NaN,     460.89,  237.9,// Ru
            NaN,     NaN,     494.5,   261.4,// Rh
            NaN,     NaN,     530.3,   284.8,// Pd
            NaN,     NaN,     569.0,   310.3,// Ag
            NaN,     NaN,     607.7,   348.0,// Cd
            NaN,     NaN,     648.4,   377.9,// In
            NaN,     NaN,     690.7,   409.6,// Sn
            528.2,   537.5,   734.3,   441.9,// Sb
            573.0,   583.4,   780.4,   480.1,// Te
            619.3,   630.8,   826.1,   507.8,// I
            676.4,   689.0,   873.1,   542.3,// Xe
            726.6,   740.5,   925.5,   568.1,// Cs
            780.5,   795.7,   973.1,   603.7,// Ba
            836.0,   853.0,   1025.5,  647.2,// La
            883.7,   902.3,   1078.0,  679.2,// Ce
            926.8,   946.3,   1126.9,  712.0,// Pr
            978.9,   1001.8,  1176.5,  760.0,// Nd
            1023.0,  1048.0,  1237.0,  810.0,// Pm
            1078.2,  1105.7,  1290.8,  845.3,// Sm
            1121.5,  1152.6,  1353.3,  874.6,// Eu
            1181.0,  1213.3,  1401.4,  935.9,// Gd
            1233.4,  1269.2,  1460.5,  954.5,// Tb
            1284.0,  1325.0,  1522.4,  999.5,// Dy
            1342.4,  1383.4,  1581.0,  1048.5,// Ho
            1404.3,  1448.3,  1644.4,  1086.8,// Er
            1463.4,  1510.4,  1709.5,  1129.1,// Tm
            1525.5,  1573.5,  1767.6,  1187.3,// Yb
            1580.1,  1630.1,  1827.7,  1226.6,// Lu
            1646.1,  1700.1,  1895.5,  1277.8,// Hf
            1711.5,  1769.5,  1967.6,  1329.6,// Ta
            1775.4,  1838.4,  2037.5,  1381.6,// W
            1840.1,  1906.1,  2106.5,  1430.3,// Re
            1906.6,  1977.6,  2178.5,  1481.9,// Os
            1976.2,  2052.2,  2254.7,  1538.2,// Ir
            2047.5,  2127.5,  2330.4,  1592.9,// Pt
            2118.4,  2203.4,  2407.9,  1648.3,// Au
            2191.0,  2281.0,  2488.2,  1704.8,// Hg
            2266.8,  2362.8,  2572.0,  1764.5,// Tl
            2342.3,  2444.3,  2653.8,  1824.1,// Pb
            2417.7,  2525.7,  2736.9,  1882.8,// Bi
            2499.0,  2614.0,  2829.0,  1947.0,// Po
            2577.0,  2699.0,  2919.0,  2023.0,// At
            2654.0,  2784.0,  2997.0,  2093.0,// Rn
            2732.0,  2868.0,  3086.0,  2156.0,// Fr
            2806.0,  2949.0,  3189.0,  2190.0,// Ra
            2900.0,  3051.0,  3270.0,  2290.0,// Ac
            2989.6,  3148.6,  3370.8,  2323.0,// Th
            3071.0,  3240.0,  3466.0,  2387.0,// Pa
            3163.8,  3339.8,  3566.8,  2457.0 // Ur
        };
        #endregion

        #region Static (Initialize on first use)
        /// <summary>
        /// Initializes all of the sets of X-Ray Data.
        /// </summary>
        static QSElement()
        {
            // Both tables are flat arrays read as fixed-width rows. The first has nine values for
            // each of elements 1 through 92, and the second has four values for each of elements
            // 30 through 92. An added or missing value would shift every later element's data, so
            // the lengths are checked before any slicing. An exception thrown here surfaces as a
            // TypeInitializationException the first time QSElement is used, and the type then
            // stays unusable for the rest of the process.
            if (ElementalEnergyLines.Length != 92 * NumElementLinesInFirstList)
            {
                throw new NotSupportedException("The elemental energy lines have the wrong length - please verify");
            }
            // The 63 is the row count of the second table, because it starts at element 30: 92 -
            // 30 + 1 = 63 rows of four values, or 252 values in all.
            if (M_line_Energies.Length != 63 * NumElementLinesInSecondList)
            {
                throw new NotSupportedException("The number of M energy lines has the wrong length - please verify");
            }

            // Slot 0 gets an all-NaN placeholder so that list indexes line up with atomic numbers,
            // and the instance constructor depends on that when it reads
            // XrayEnergies[atomicNumber]. After the loop the list holds 93 entries.
            XrayEnergies = new List<XrayEnergy>(92) { new XrayEnergy() };

            // Elements are added in ascending order, so the entry for element n lands at index n.
            for (int elementNumber = 1; elementNumber <= 92; elementNumber++)
            {
                // This is the start of the element's nine-value row. For iron, element 26, offset
                // = 25 * 9 = 225, so kAlpha1 reads index 225, which is 6403.84.
                int offset = (elementNumber - 1)*NumElementLinesInFirstList;

                // Columns 0 through 8 follow the header order of the first table: K-Alpha1,
                // K-Alpha2, K-Beta1, L-Alpha1, L-Alpha2, L-Beta1, L-Beta2, L-Gamma1, Mz.
                double kAlpha1 = ElementalEnergyLines[0 + offset];
                double kAlpha2 = ElementalEnergyLines[1 + offset];
                double kBeta = ElementalEnergyLines[2 + offset];
                double lAlpha1 = ElementalEnergyLines[3 + offset];
                double lAlpha2 = ElementalEnergyLines[4 + offset];
                double lBeta1 = ElementalEnergyLines[5 + offset];
                double lBeta2 = ElementalEnergyLines[6 + offset];
                double lGamma1 = ElementalEnergyLines[7 + offset];
                // This is the first table's ninth column. For elements 30 and above it is
                // overwritten below by the second table's fourth column, so only the second
                // table's Mz reaches the Mline for those elements.
                double mz1 = ElementalEnergyLines[8 + offset];

                double ma, mb, mg;
                // Only elements from 30 upward have a row in the second table, and indexing it for
                // a lower element would give a negative offset.
                if (elementNumber >= 30)
                {
                    // This is the row in the second table, which starts at element 30. For
                    // molybdenum, element 42, offset = (42 - 30) * 4 = 48, which gives α and β as
                    // NaN, γ as 390.74 and z as 193.5.
                    offset = (elementNumber - 30)*NumElementLinesInSecondList;

                    ma = M_line_Energies[0 + offset];
                    mb = M_line_Energies[1 + offset];
                    mg = M_line_Energies[2 + offset];
                    mz1 = M_line_Energies[3 + offset];
                } 
                else
                {
                    // Below element 30, α, β and γ are NaN and z keeps the first table's ninth
                    // column, which is NaN for every element from 1 to 29. As a result, all four M
                    // values are NaN there.
                    ma = mb = mg = double.NaN;
                }

                // The M values are passed in z, γ, β, α order to match the XrayEnergy parameter
                // list. Swapping them would silently file one line's energy under another label.
                var element = new XrayEnergy(kAlpha1, kAlpha2, kBeta, lAlpha1, lAlpha2, lBeta1, lBeta2, lGamma1, mz1, mg, mb, ma);

                XrayEnergies.Add(element);
            }
        }
        #endregion

        #region Construction
        /// <summary>
        /// Initialize the data values for a chemical element.
        /// </summary>
        /// <param name="symbol">The atomic symbol.</param>
        /// <param name="atomicNumber">The Z axis position.</param>
        /// <param name="atomicWeight">The relative atomic weight.</param>
        /// <param name="name">The full name.</param>
        /// <param name="density">The typical density in crystalline form.</param>
        /// <param name="oxideConversion">Percent weight of the most stable oxide.</param>
        /// <param name="meltingPoint">The melting point (degrees Calcius).  NaN if unknown</param>
        /// <param name="boilingPoint">The boiling point (degrees Celcius).  NaN if unknown.</param>
        /// <param name="backscatterCoefficient">The backscatter coefficient.</param>
        public QSElement(string symbol, int atomicNumber, double atomicWeight, string name, double density, double oxideConversion,
            double meltingPoint, double boilingPoint, double backscatterCoefficient)
        {
            // Every descriptive value is stored exactly as passed. Symbol and Name feed text
            // ordering in QSElementComparer, and AtomicNumber and AtomicWeight feed numeric
            // ordering.
            Symbol = symbol;
            AtomicNumber = atomicNumber;
            AtomicWeight = atomicWeight;
            Name = name;
            Density = density;
            OxideConversion = oxideConversion;
            MeltingPoint = meltingPoint;
            BoilingPoint = boilingPoint;
            BackscatterCoefficient = backscatterCoefficient;

            // Only atomic numbers 1 to 92 have an entry, because the list count is 93 including
            // the placeholder at 0. For zero, negative or larger numbers Energy stays null, and
            // code reading Energy has to allow for that.
            if (atomicNumber >= 1 && atomicNumber < XrayEnergies.Count)
            {
                // All QSElement instances with the same atomic number share one XrayEnergy object.
                // Its line groups expose only getters, so the sharing is not observable through
                // this type.
                Energy = XrayEnergies[atomicNumber];
            }
        }
        #endregion

        /// <summary>
        /// Gets the chemical symbol for this element in title case (ex: Fe, Nd, H).
        /// </summary>
        public string Symbol { get; }

        /// <summary>
        /// Gets the name of the element in title case (ex: Iron, Neodymium, Hydrogen).
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Gets the element's position in the periodic table.
        /// </summary>
        public int AtomicNumber { get; }

        /// <summary>
        /// Gets the molecular weight of the element
        /// </summary>
        public double AtomicWeight { get; }

        /// <summary>
        /// Gets the density of the element.
        /// </summary>
        public double Density { get; }

        /// <summary>
        /// Gets the percent oxide conversion.
        /// </summary>
        public double OxideConversion { get; }

        /// <summary>
        /// Gets the boiling point of the element in degree Celcius.
        /// </summary>
        public double BoilingPoint { get; }

        /// <summary>
        /// Gets the melting point of the element in degree Celcius.
        /// </summary>
        public double MeltingPoint { get; }

        /// <summary>
        /// Gets the Backscatter Coefficient of the element.
        /// </summary>
        public double BackscatterCoefficient { get; }

        /// <summary>
        /// Gets the x-ray energy information for this element.
        /// </summary>
        public XrayEnergy Energy { get; }
        
        /// <summary>
        /// Returns only the symbol, for example "Fe", so the symbol is what appears in lists, logs
        /// and string joins.
        /// </summary>
        public override string ToString()
        {
            return Symbol;
        }

        /// <summary>
        /// Equality is decided by the shared comparer's ordering, which compares names without
        /// regard to case. Two elements named "Iron" and "iron" are therefore equal, while null or
        /// any other type gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is QSElement && CompareTo(obj) == 0;
        }

        /// <summary>
        /// The hash code is taken from Symbol's string hash.
        /// </summary>
        public override int GetHashCode()
        {
            return Symbol.GetHashCode();
        }

        public int CompareTo(object obj)
        {
            // Other QSElement instances take the typed path. Null goes to Comparer.Default, and
            // any other type is rejected.
            if (obj is QSElement) return CompareTo(obj as QSElement);
            // Comparer.Default orders null below any object, so comparing a non-null element with
            // null yields a positive result.
            if (obj == null) return Comparer.Default.Compare(this, obj);
            // Any argument that is neither a QSElement nor null is rejected rather than compared.
            throw new ArgumentException("Object is not a QSElement.", "obj");
        }

        /// <summary>
        /// Typed comparison goes through QSElementComparer.OtherDefault, which sorts by name
        /// however other comparer instances are set up.
        /// </summary>
        public int CompareTo(QSElement other)
        {
            // With name ordering, "Gold" sorts before "Iron" because 'G' comes before 'I', and
            // "iron" against "Iron" gives 0 because case is ignored.
            return QSElementComparer.OtherDefault.Compare(this, other);
        }
        #region Xray Engery
        /// <summary>
        /// Holds one element's emission energies grouped by shell into K, L and M objects. Both
        /// constructors are internal, so instances are built within this assembly, here by
        /// QSElement's static table loader.
        /// </summary>
        public class XrayEnergy
        {
            /// <summary>
            /// The M values come in z, γ, β, α order, the reverse of the Mline property order, and
            /// are forwarded to Mline in that same order.
            /// </summary>
            internal XrayEnergy(double kAlpha1, double kAlpha2, double kBeta,
                double lAlpha1, double lAlpha2, double lBeta1, double lBeta2, double lGamma1,
                double mz, double mg, double mb, double ma)
            {
                K = new Kline(kAlpha1, kAlpha2, kBeta);
                L = new Lline(lAlpha1, lAlpha2, lBeta1, lBeta2, lGamma1);
                M = new Mline(mz, mg, mb, ma);
            }

            /// <summary>
            /// Builds the all-NaN entry used as the placeholder at index 0 of the energy list, so
            /// every line group it holds reports NaN.
            /// </summary>
            internal XrayEnergy() : this(NaN, NaN, NaN, NaN, NaN, NaN, NaN, NaN, NaN, NaN, NaN, NaN)
            {
            }
            /// <summary>
            /// Selects which shell's line group GetEnergies returns.
            /// </summary>
            public enum ElementLine {  K, L, M }

            /// <summary>
            /// Gives callers uniform access to a line group through ILine when the shell is chosen
            /// at run time, for example from a user setting.
            /// </summary>
            public ILine GetEnergies(ElementLine line)
            {
                switch (line)
                {
                    case ElementLine.K:
                        return K;
                    case ElementLine.L:
                        return L;
                    case ElementLine.M:
                        return M;
                    default:
                        // This is reached only by a value outside the three members, such as a
                        // cast integer like (ElementLine)5.
                        throw new ArgumentOutOfRangeException("line");
                }
            }

            /// <summary>
            /// Presents each line group the same way: its shell, a one-letter label, the energy
            /// treated as the default, and every labelled energy.
            /// </summary>
            public interface ILine
            {
                ElementLine Type { get; }
                string Name { get; }
                double DefaultValue { get; }
                /// <summary>
                /// Each tuple is (label, flag marking the value DefaultValue returns, energy).
                /// Missing energies appear as NaN rather than being left out, so consumers must
                /// filter out NaN themselves.
                /// </summary>
                IEnumerable<Tuple<string, bool, double>> Values { get; }
            }

            /// <summary>
            /// Each group is created once in the constructor and is never replaced afterwards.
            /// </summary>
            public Kline K { get; }
            public Lline L { get; }
            public Mline M { get; }
            
            /// <summary>
            /// This is the K-shell group, which reports an α energy and a β energy.
            /// </summary>
            public class Kline : ILine
            {
                internal Kline(double a1, double a2, double b)
                {
                    // A receives the table's K-Alpha1 column and B receives the K-Beta1 column.
                    A = a1;
                    B = b;
                }

                public ElementLine Type { get { return ElementLine.K; } }
                public double A { get; }
                public double B { get; }

                /// <summary>
                /// The α energy is the default even when it is NaN. Every element from 1 to 92 has
                /// a K-Alpha1 value in the table, so only the placeholder entry yields NaN here.
                /// </summary>
                public double DefaultValue
                {
                    get { return A; }
                }

                public IEnumerable<Tuple<string, bool, double>> Values
                {
                    // α is always flagged as the default, matching DefaultValue, and β never is.
                    get { return new[] { Tuple.Create(@"α", true, A), Tuple.Create(@"β", false, B) }; }
                }

                public string Name
                {
                    get { return @"K"; }
                }
            }

            /// <summary>
            /// This is the L-shell group. Elements 1 through 19 have NaN for all five L values, and
            /// calcium, element 20, is the first with any.
            /// </summary>
            public class Lline : ILine
            {
                internal Lline(double a1, double a2, double b1, double b2, double g)
                {
                    A1 = a1;
                    A2 = a2;
                    B1 = b1;
                    B2 = b2;
                    G = g;
                }

                public ElementLine Type { get { return ElementLine.L; } }
                public double A1 { get; }
                public double A2 { get; }
                public double B1 { get; }
                public double B2 { get; }
                public double G { get; }

                public double DefaultValue
                {
                    // The default is always the α1 energy, even if it is NaN. For xenon, α1 is
                    // 4109.9 and the other four L values are NaN.
                    get { return A1; }
                }

                public IEnumerable<Tuple<string, bool, double>> Values
                {
                    // Only α1 is flagged as default, and the tuples always come in the fixed order
                    // α1, α2, β1, β2, γ.
                    get { return new[] { Tuple.Create(@"α1", true, A1), Tuple.Create(@"α2", false, A2), Tuple.Create(@"β1", false, B1), Tuple.Create(@"β2", false, B2), Tuple.Create(@"γ", false, G) }; } 
                }

                public string Name
                {
                    get { return @"L"; }
                }
            }

            /// <summary>
            /// This is the M-shell group. Unlike K and L, its default is not fixed: it is the first
            /// of α, β, γ and z that is not NaN.
            /// </summary>
            public class Mline : ILine
            {
                internal Mline(double mz, double mg, double mb, double ma)
                {
                    // The parameters arrive in z, γ, β, α order, and each is assigned to its
                    // matching property here.
                    A = ma;
                    B = mb;
                    G = mg;
                    Z = mz;
                }

                public ElementLine Type { get { return ElementLine.M; } }
                public double A { get; }
                public double B { get; }
                public double G { get; }
                public double Z { get; }

                public double DefaultValue
                {
                    // The check runs through α, β and γ in turn and ends at Z, which is returned
                    // even if it is NaN. For molybdenum, α and β are NaN and γ is 390.74, so
                    // 390.74 is returned. For zinc only Z is set, giving 9.2, and elements below
                    // 30 return NaN.
                    get { return IsDefaultValueA ? A : IsDefaultValueB ? B : IsDefaultValueG ? G : Z; }
                }
                
                public bool IsDefaultValueA
                {
                    get { return !double.IsNaN(A); }
                }

                public bool IsDefaultValueB
                {
                    // Each flag requires all earlier flags to be false, so at most one of the four
                    // can be true.
                    get { return !IsDefaultValueA && !double.IsNaN(B); }
                }

                public bool IsDefaultValueG
                {
                    get { return !IsDefaultValueA && !IsDefaultValueB && !double.IsNaN(G); }
                }

                /// <summary>
                /// Z is the fallback: its flag is true whenever α, β and γ are all NaN, even if Z
                /// is NaN too. Together with the three earlier flags, this makes exactly one of the
                /// four true for any Mline.
                /// </summary>
                public bool IsDefaultValueZ
                {
                    get { return !IsDefaultValueA && !IsDefaultValueB && !IsDefaultValueG; }
                }

                public IEnumerable<Tuple<string, bool, double>> Values
                {
                    // The flags mirror DefaultValue, so the single tuple marked true always
                    // carries the energy DefaultValue returns.
                    get { return new[] { Tuple.Create(@"α", IsDefaultValueA, A), Tuple.Create(@"β", IsDefaultValueB, B), Tuple.Create(@"γ", IsDefaultValueG, G), Tuple.Create(@"z", IsDefaultValueZ, Z) }; }
                }

                public string Name
                {
                    get { return @"M"; }
                }
            }
        }
        #endregion

        /// <summary>
        /// These are the ordering keys for QSElementComparer. OTHER is 0, so a default-initialised
        /// Sort value falls back to symbol ordering in Compare.
        /// </summary>
        public enum Sort
        {
            OTHER = 0,
            SYMBOL,
            Z,
            WEIGHT,
            NAME
        }
    }

    /// <summary>
    /// Orders elements by one chosen field, and each instance keeps its field for its whole
    /// lifetime.
    /// </summary>
    public class QSElementComparer : Comparer<QSElement>
    {
        /// <summary>
        /// The chosen key is applied by every later Compare call on this instance.
        /// </summary>
        public QSElementComparer(QSElement.Sort sortType)
        {
            this.sortType = sortType;
        }

        private static QSElementComparer otherDefault;

        /// <summary>
        /// This shared name-ordering instance is created on first access and then reused.
        /// QSElement.CompareTo and Equals both depend on it, so changing its key changes element
        /// equality.
        /// </summary>
        public static QSElementComparer OtherDefault
        {
            get
            {
                if (otherDefault == null)
                {
                    otherDefault = new QSElementComparer(QSElement.Sort.NAME);
                }
                return otherDefault;
            }
        }

        protected QSElement.Sort sortType = QSElement.Sort.SYMBOL;

        public override int Compare(QSElement element1, QSElement element2)
        {
            // Delegates to the static overload with this instance's key, so instance and static
            // calls agree for the same key.
            return Compare(element1, element2, sortType);
        }

        /// <summary>
        /// Text keys are compared with ignoreCase set to true, so "fe" and "Fe" tie. Numeric keys
        /// use the built-in CompareTo, under which a NaN weight sorts below every number and equals
        /// another NaN.
        /// </summary>
        public static int Compare(QSElement element1, QSElement element2, QSElement.Sort sortType)
        {
            switch (sortType)
            {
                case QSElement.Sort.SYMBOL:
                    return String.Compare(element1.Symbol, element2.Symbol, true);
                case QSElement.Sort.NAME:
                    return String.Compare(element1.Name, element2.Name, true);
                case QSElement.Sort.Z:
                    // Atomic numbers sort in ascending order, so iron (26) comes before gold (79).
                    return element1.AtomicNumber.CompareTo(element2.AtomicNumber);
                case QSElement.Sort.WEIGHT:
                    return element1.AtomicWeight.CompareTo(element2.AtomicWeight);
            }
            // OTHER, and any value outside the enum, fall back to case-insensitive symbol
            // ordering.
            return String.Compare(element1.Symbol, element2.Symbol, true);
        }
    }
}
