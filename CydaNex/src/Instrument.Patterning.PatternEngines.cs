/*
 * Declares the path strings for PatternEngines and eight numbered children, PatternEngine1 to
 * PatternEngine8. Each class holds its dotted path from Instrument in a const AsString and returns
 * it unchanged from a parameterless static ToString. The numbered classes are independent types,
 * not instances of one class, so the count is fixed by the declarations and a ninth engine would
 * need a new class and literal.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Patterning
        {
            public static partial class PatternEngines
            {
                /// <summary>
                /// This is the group path; each numbered literal is this text plus a dot and the
                /// engine name.
                /// </summary>
                public const string AsString = "Instrument.Patterning.PatternEngines";
                public static string ToString()
                {
                    return AsString;
                }

                public static partial class PatternEngine1
                {
                    /// <summary>
                    /// Example: PatternEngines.PatternEngine1.ToString() returns
                    /// "Instrument.Patterning.PatternEngines.PatternEngine1".
                    /// </summary>
                    public const string AsString = "Instrument.Patterning.PatternEngines.PatternEngine1";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static partial class PatternEngine2
                {
                    public const string AsString = "Instrument.Patterning.PatternEngines.PatternEngine2";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static partial class PatternEngine3
                {
                    public const string AsString = "Instrument.Patterning.PatternEngines.PatternEngine3";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static partial class PatternEngine4
                {
                    /// <summary>
                    /// The number appears only at the end of the name; this file has no lookup from
                    /// an integer to these classes.
                    /// </summary>
                    public const string AsString = "Instrument.Patterning.PatternEngines.PatternEngine4";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static partial class PatternEngine5
                {
                    public const string AsString = "Instrument.Patterning.PatternEngines.PatternEngine5";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static partial class PatternEngine6
                {
                    public const string AsString = "Instrument.Patterning.PatternEngines.PatternEngine6";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
                public static partial class PatternEngine7
                {
                    /// <summary>
                    /// As consts, these values are embedded in compiled callers and reach other
                    /// assemblies only after a rebuild.
                    /// </summary>
                    public const string AsString = "Instrument.Patterning.PatternEngines.PatternEngine7";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static partial class PatternEngine8
                {
                    /// <summary>
                    /// PatternEngine8 closes the set at eight; numbering starts at 1, so there is
                    /// no PatternEngine0.
                    /// </summary>
                    public const string AsString = "Instrument.Patterning.PatternEngines.PatternEngine8";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }
        }
    }
}
