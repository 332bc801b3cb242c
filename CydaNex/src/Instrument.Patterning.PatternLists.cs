/*
 * Provides the constant path strings for PatternLists and its eight numbered children,
 * PatternList1 to PatternList8. Every class repeats one shape: a const AsString holding the dotted
 * path from Instrument and a static ToString that returns it. The layout mirrors PatternEngines,
 * with the same count of eight and the same numbering starting at 1.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Patterning
        {
            public static partial class PatternLists
            {
                /// <summary>
                /// Each child literal below is this group path followed by ".PatternListN", for N
                /// from 1 to 8.
                /// </summary>
                public const string AsString = "Instrument.Patterning.PatternLists";
                public static string ToString()
                {
                    return AsString;
                }

                public static partial class PatternList1
                {
                    /// <summary>
                    /// Example: PatternList1.AsString is
                    /// "Instrument.Patterning.PatternLists.PatternList1".
                    /// </summary>
                    public const string AsString = "Instrument.Patterning.PatternLists.PatternList1";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static partial class PatternList2
                {
                    public const string AsString = "Instrument.Patterning.PatternLists.PatternList2";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static partial class PatternList3
                {
                    public const string AsString = "Instrument.Patterning.PatternLists.PatternList3";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static partial class PatternList4
                {
                    /// <summary>
                    /// The literals are not built from the numbers, so changing a class name leaves
                    /// its string as typed.
                    /// </summary>
                    public const string AsString = "Instrument.Patterning.PatternLists.PatternList4";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static partial class PatternList5
                {
                    public const string AsString = "Instrument.Patterning.PatternLists.PatternList5";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static partial class PatternList6
                {
                    public const string AsString = "Instrument.Patterning.PatternLists.PatternList6";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static partial class PatternList7
                {
                    /// <summary>
                    /// Because the field is const, it can serve as a switch label, which the
                    /// ToString result cannot.
                    /// </summary>
                    public const string AsString = "Instrument.Patterning.PatternLists.PatternList7";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static partial class PatternList8
                {
                    /// <summary>
                    /// PatternList8 is the last one declared; a further list would need its own
                    /// class and literal.
                    /// </summary>
                    public const string AsString = "Instrument.Patterning.PatternLists.PatternList8";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }
        }
    }
}
