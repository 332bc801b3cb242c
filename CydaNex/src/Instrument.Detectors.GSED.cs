/*
 * Names GSED and its EnhancedContrast, Gain, Mode and Offset settings through constant dotted
 * paths rooted at Instrument. Each nested static class carries its own const AsString and a
 * ToString that returns it. None of them holds state, and none depends on call order.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Detectors
        {
            public static partial class GSED
            {
                public const string AsString = "Instrument.Detectors.GSED";
                /// <summary>
                /// This static ToString is reached only through the type name; static classes
                /// cannot be instantiated, so no object's ToString is involved.
                /// </summary>
                public static string ToString()
                {
                    return AsString;
                }

                public static partial class EnhancedContrast
                {
                    public const string AsString = "Instrument.Detectors.GSED.EnhancedContrast";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static partial class Gain
                {
                    /// <summary>
                    /// Same-named Gain classes in other detector files are separate types. Only the
                    /// enclosing GSED sets this one and its string apart.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.GSED.Gain";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static partial class Mode
                {
                    public const string AsString = "Instrument.Detectors.GSED.Mode";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }

                public static partial class Offset
                {
                    /// <summary>
                    /// Adding a new GSED setting means writing a new nested class with its own full
                    /// literal; nothing generates it.
                    /// </summary>
                    public const string AsString = "Instrument.Detectors.GSED.Offset";
                    public static string ToString()
                    {
                        return AsString;
                    }
                }
            }
        }
    }
}
