/*
 * Turns zero-based column and row indexes into spreadsheet-style cell names, so column 0, row 0
 * gives "A1".
 */
namespace Welteren.Csv
{
    public static class ExcelHelpers
    {
        public static string IndexToColumnName(int idx)
        {
            string n = IndexToChar(idx).ToString();

            // The first letter comes from the quotient; for example, 26 gives "A", then quotient 1
            // adds another "A" for "AA".
            idx /= 26;
            for (; idx > 0; idx /= 27)
            {
                n = IndexToChar(idx - 1) + n;
            }

            return n;
        }

        public static string IndexesToCellName(int col, int row)
        {
            return IndexToColumnName(col) + (row + 1);
        }

        private static char IndexToChar(int idx)
        {
            return (char)(65 + idx % 26);
        }
    }
}
