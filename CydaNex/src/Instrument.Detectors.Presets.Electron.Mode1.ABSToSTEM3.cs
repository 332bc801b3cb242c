namespace CydaNex
{
    /// <summary>This static class defines the hierarchy in the OMpath</summary>
    public static partial class Instrument
    {
        /// <summary>This class defines the hierarchy of the detectors in the OMPath</summary>
        public static partial class Detectors
        {
            /// <summary>This class defines the hierarchy of the presets in the OMPath</summary>
            public static partial class Presets
            {
                /// <summary>This class defines the electron detector presets</summary>
                public static partial class Electron
                {
                    /// <summary>This Class defines the preset mode 1 </summary>
                    public static partial class Mode1
                    {
                        /// <summary>The hierarchy in the Mode1 ABS</summary>
                        public static partial class ABS
                        {
                            /// <summary>Complete path for the ABS HighAngle</summary>
                            public static class HighAngle
                            {
                                /// <summary>Path for a preset incl. name</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.ABS.HighAngle";
                                /// <summary>Path for a preset incl. name</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the ABS HighAngle Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the ABS HighAngle including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.ABS.HighAngle.Offset";
                                    /// <summary>Path for the ABS HighAngle including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the HighAngle Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the ABS HighAngle including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.ABS.HighAngle.Gain";
                                    /// <summary>Path for the ABS HighAngle including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                        }
                        /// <summary>The hierarchy in the Mode1 DualBSD</summary>
                        public static class DualBSD
                        {
                            /// <summary>Full path for the Mode1 DualBSD</summary>
                            public static  string ToString() { return AsString; }
                            /// <summary>
                            /// AsString is a const, so the C# compiler copies its value into every
                            /// assembly that references it. If this text changes, assemblies built
                            /// against the old value keep using the old path until they are
                            /// rebuilt. The literal mirrors the class nesting from Instrument down
                            /// without the CydaNex namespace: class
                            /// Instrument.Detectors.Presets.Electron.Mode1.DualBSD maps to the same
                            /// dotted text. Each child adds "." and its class name, and Offset and
                            /// Gain sit one level below each channel. DualBSD declares the same
                            /// four channels as GAD (SegmentA, SegmentB, Topography, ZContrast), so
                            /// paths for the two groups differ only in the mode segment. The
                            /// ToString above is static and is called on the type name, as in
                            /// DualBSD.ToString(); a static class cannot be instantiated, so
                            /// object.ToString never runs for it. This string has 44 + 7 = 51
                            /// characters.
                            /// </summary>
                            public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.DualBSD";

                            /// <summary>Complete path for the DualBSD SegmentA</summary>
                            public static class SegmentA
                            {
                                /// <summary>Path for the DualBSD SegmentA</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.DualBSD.SegmentA";
                                /// <summary>Path for the DualBSD SegmentA</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the DualBSD SegmentA Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the DualBSD SegmentA including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.DualBSD.SegmentA.Offset";
                                    /// <summary>Path for the DualBSD SegmentA including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the DualBSD SegmentA Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the DualBSD SegmentA including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.DualBSD.SegmentA.Gain";
                                    /// <summary>Path for the DualBSD SegmentA including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                            /// <summary>Complete path for the DualBSD SegmentB</summary>
                            public static class SegmentB
                            {
                                /// <summary>Path for the DualBSD SegmentB</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.DualBSD.SegmentB";
                                /// <summary>Path for the DualBSD SegmentB</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the DualBSD SegmentB Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the DualBSD SegmentB including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.DualBSD.SegmentB.Offset";
                                    /// <summary>Path for the DualBSD SegmentB including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the DualBSD SegmentB Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the DualBSD SegmentB including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.DualBSD.SegmentB.Gain";
                                    /// <summary>Path for the DualBSD SegmentB including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                            /// <summary>Complete path for the DualBSD Topography</summary>
                            public static class Topography
                            {
                                /// <summary>Path for the DualBSD Topography</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.DualBSD.Topography";
                                /// <summary>Path for the DualBSD Topography</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the DualBSD Topography Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the DualBSD Topography including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.DualBSD.Topography.Offset";
                                    /// <summary>Path for the DualBSD Topography including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the DualBSD Topography Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the DualBSD Topography including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.DualBSD.Topography.Gain";
                                    /// <summary>Path for the DualBSD Topography including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                            /// <summary>Complete path for the DualBSD ZContrast</summary>
                            public static class ZContrast
                            {
                                /// <summary>Path for the DualBSD ZContrast</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.DualBSD.ZContrast";
                                /// <summary>Path for the DualBSD ZContrast</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the DualBSD ZContrast Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the DualBSD ZContrast including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.DualBSD.ZContrast.Offset";
                                    /// <summary>Path for the DualBSD ZContrast including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the DualBSD ZContrast Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the DualBSD ZContrast including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.DualBSD.ZContrast.Gain";
                                    /// <summary>Path for the DualBSD ZContrast including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                        }
                        /// <summary>The hierarchy in the Mode1 GAD</summary>
                        public static class GAD
                        {
                            /// <summary>Full path for the Mode1 GAD</summary>
                            public static  string ToString() { return AsString; }
                            /// <summary>
                            /// The path cannot be derived from the type by reflection.
                            /// typeof(Mode1.GAD).FullName is
                            /// "CydaNex.Instrument+Detectors+Presets+Electron+Mode1+GAD",
                            /// with the namespace in front and '+' between nested types, whereas
                            /// this constant has no namespace and uses '.'. Code that needs the
                            /// stored setting name should read AsString or call ToString. "GAD" is
                            /// not a prefix clash with the LM_GAD groups, because the segment after
                            /// "Mode1." starts with "GAD" here and with "LM_" there. This string
                            /// has 44 + 3 = 47 characters, and each channel path below is eight
                            /// segments deep.
                            /// </summary>
                            public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.GAD";

                            /// <summary>Complete path for the GAD SegmentA</summary>
                            public static class SegmentA
                            {
                                /// <summary>Path for the GAD SegmentA</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.GAD.SegmentA";
                                /// <summary>Path for the GAD SegmentA</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the GAD SegmentA Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the GAD SegmentA including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.GAD.SegmentA.Offset";
                                    /// <summary>Path for the GAD SegmentA including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the GAD SegmentA Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the GAD SegmentA including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.GAD.SegmentA.Gain";
                                    /// <summary>Path for the GAD SegmentA including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                            /// <summary>Complete path for the GAD SegmentB</summary>
                            public static class SegmentB
                            {
                                /// <summary>Path for the GAD SegmentB</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.GAD.SegmentB";
                                /// <summary>Path for the GAD SegmentB</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the GAD SegmentB Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the GAD SegmentB including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.GAD.SegmentB.Offset";
                                    /// <summary>Path for the GAD SegmentB including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the GAD SegmentB Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the GAD SegmentB including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.GAD.SegmentB.Gain";
                                    /// <summary>Path for the GAD SegmentB including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                            /// <summary>Complete path for the GAD Topography</summary>
                            public static class Topography
                            {
                                /// <summary>Path for the GAD Topography</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.GAD.Topography";
                                /// <summary>Path for the GAD Topography</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the GAD Topography Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the GAD Topography including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.GAD.Topography.Offset";
                                    /// <summary>Path for the GAD Topography including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the GAD Topography Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the GAD Topography including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.GAD.Topography.Gain";
                                    /// <summary>Path for the GAD Topography including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                            /// <summary>Complete path for the GAD ZContrast</summary>
                            public static class ZContrast
                            {
                                /// <summary>Path for the GAD ZContrast</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.GAD.ZContrast";
                                /// <summary>Path for the GAD ZContrast</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the GAD ZContrast Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the GAD ZContrast including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.GAD.ZContrast.Offset";
                                    /// <summary>Path for the GAD ZContrast including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the GAD ZContrast Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the GAD ZContrast including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.GAD.ZContrast.Gain";
                                    /// <summary>Path for the GAD ZContrast including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                        }
                        /// <summary>The hierarchy in the Mode1 LM_GAD_CBS</summary>
                        public static class LM_GAD_CBS
                        {
                            /// <summary>Full path for the Mode1 LM_GAD_CBS</summary>
                            public static  string ToString() { return AsString; }
                            /// <summary>
                            /// LM_GAD_CBS lists nine channels: ZContrast, Custom, Custom2,
                            /// LowAngle, AnularB, AnularC, HighAngle, AnularAB and AnularCD. It has
                            /// no AnularA, unlike LM_GAD_ABS, but adds the combined AnularAB and
                            /// AnularCD entries that neither ABS group declares. The channel set
                            /// therefore differs per mode. Code that walks a fixed list of channel
                            /// names across modes will find some names missing under some modes.
                            /// Each channel here has exactly an Offset and a Gain child, eight
                            /// segments deep, for example
                            /// "Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS.AnularAB.Offset".
                            /// This string is 54 characters long (44 + 10).
                            /// </summary>
                            public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS";

                            /// <summary>Complete path for the LM_GAD_CBS ZContrast</summary>
                            public static class ZContrast
                            {
                                /// <summary>Path for the LM_GAD_CBS ZContrast</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS.ZContrast";
                                /// <summary>Path for the LM_GAD_CBS ZContrast</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the LM_GAD_CBS ZContrast Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the LM_GAD_CBS ZContrast including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS.ZContrast.Offset";
                                    /// <summary>Path for the LM_GAD_CBS ZContrast including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the LM_GAD_CBS ZContrast Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the LM_GAD_CBS ZContrast including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS.ZContrast.Gain";
                                    /// <summary>Path for the LM_GAD_CBS ZContrast including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                            /// <summary>Complete path for the LM_GAD_CBS Custom</summary>
                            public static class Custom
                            {
                                /// <summary>Path for the LM_GAD_CBS Custom</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS.Custom";
                                /// <summary>Path for the LM_GAD_CBS Custom</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the LM_GAD_CBS Custom Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the LM_GAD_CBS Custom including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS.Custom.Offset";
                                    /// <summary>Path for the LM_GAD_CBS Custom including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the LM_GAD_CBS Custom Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the LM_GAD_CBS Custom including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS.Custom.Gain";
                                    /// <summary>Path for the LM_GAD_CBS Custom including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                            /// <summary>Complete path for the LM_GAD_CBS Custom2</summary>
                            public static class Custom2
                            {
                                /// <summary>Path for the LM_GAD_CBS Custom2</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS.Custom2";
                                /// <summary>Path for the LM_GAD_CBS Custom2</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the LM_GAD_CBS Custom2 Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the LM_GAD_CBS Custom2 including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS.Custom2.Offset";
                                    /// <summary>Path for the LM_GAD_CBS Custom2 including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the LM_GAD_CBS Custom2 Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the LM_GAD_CBS Custom2 including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS.Custom2.Gain";
                                    /// <summary>Path for the LM_GAD_CBS Custom2 including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                            /// <summary>Complete path for the LM_GAD_CBS LowAngle</summary>
                            public static class LowAngle
                            {
                                /// <summary>Path for the LM_GAD_CBS LowAngle</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS.LowAngle";
                                /// <summary>Path for the LM_GAD_CBS LowAngle</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the LM_GAD_CBS LowAngle Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the LM_GAD_CBS LowAngle including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS.LowAngle.Offset";
                                    /// <summary>Path for the LM_GAD_CBS LowAngle including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the LM_GAD_CBS LowAngle Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the LM_GAD_CBS LowAngle including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS.LowAngle.Gain";
                                    /// <summary>Path for the LM_GAD_CBS LowAngle including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                            /// <summary>Complete path for the LM_GAD_CBS AnularB</summary>
                            public static class AnularB
                            {
                                /// <summary>Path for the LM_GAD_CBS AnularB</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS.AnularB";
                                /// <summary>Path for the LM_GAD_CBS AnularB</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the LM_GAD_CBS AnularB Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the LM_GAD_CBS AnularB including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS.AnularB.Offset";
                                    /// <summary>Path for the LM_GAD_CBS AnularB including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the LM_GAD_CBS AnularB Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the LM_GAD_CBS AnularB including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS.AnularB.Gain";
                                    /// <summary>Path for the LM_GAD_CBS AnularB including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                            /// <summary>Complete path for the LM_GAD_CBS AnularC</summary>
                            public static class AnularC
                            {
                                /// <summary>Path for the LM_GAD_CBS AnularC</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS.AnularC";
                                /// <summary>Path for the LM_GAD_CBS AnularC</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the LM_GAD_CBS AnularC Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the LM_GAD_CBS AnularC including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS.AnularC.Offset";
                                    /// <summary>Path for the LM_GAD_CBS AnularC including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the LM_GAD_CBS AnularC Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the LM_GAD_CBS AnularC including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS.AnularC.Gain";
                                    /// <summary>Path for the LM_GAD_CBS AnularC including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                            /// <summary>Complete path for the LM_GAD_CBS HighAngle</summary>
                            public static class HighAngle
                            {
                                /// <summary>Path for the LM_GAD_CBS HighAngle</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS.HighAngle";
                                /// <summary>Path for the LM_GAD_CBS HighAngle</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the LM_GAD_CBS HighAngle Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the LM_GAD_CBS HighAngle including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS.HighAngle.Offset";
                                    /// <summary>Path for the LM_GAD_CBS HighAngle including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the LM_GAD_CBS HighAngle Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the LM_GAD_CBS HighAngle including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS.HighAngle.Gain";
                                    /// <summary>Path for the LM_GAD_CBS HighAngle including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                            /// <summary>Complete path for the LM_GAD_CBS AnularAB</summary>
                            public static class AnularAB
                            {
                                /// <summary>Path for the LM_GAD_CBS AnularAB</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS.AnularAB";
                                /// <summary>Path for the LM_GAD_CBS AnularAB</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the LM_GAD_CBS AnularAB Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the LM_GAD_CBS AnularAB including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS.AnularAB.Offset";
                                    /// <summary>Path for the LM_GAD_CBS AnularAB including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the LM_GAD_CBS AnularAB Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the LM_GAD_CBS AnularAB including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS.AnularAB.Gain";
                                    /// <summary>Path for the LM_GAD_CBS AnularAB including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                            /// <summary>Complete path for the LM_GAD_CBS AnularCD</summary>
                            public static class AnularCD
                            {
                                /// <summary>Path for the LM_GAD_CBS AnularCD</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS.AnularCD";
                                /// <summary>Path for the LM_GAD_CBS AnularCD</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the LM_GAD_CBS AnularCD Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the LM_GAD_CBS AnularCD including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS.AnularCD.Offset";
                                    /// <summary>Path for the LM_GAD_CBS AnularCD including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the LM_GAD_CBS AnularCD Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the LM_GAD_CBS AnularCD including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS.AnularCD.Gain";
                                    /// <summary>Path for the LM_GAD_CBS AnularCD including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                        }
                        /// <summary>The hierarchy in the Mode1 LM_GAD_ABS</summary>
                        public static class LM_GAD_ABS
                        {
                            /// <summary>Full path for the Mode1 LM_GAD_ABS</summary>
                            public static  string ToString() { return AsString; }
                            /// <summary>
                            /// LM_GAD_ABS has AnularA, AnularB and AnularC as separate channels and
                            /// no combined AnularAB or AnularCD. Besides these it has ZContrast,
                            /// Custom, Custom2, LowAngle and HighAngle. The ToString above refers
                            /// to this constant although it is declared later; member order inside
                            /// a C# class has no effect on name lookup, so the two can be reordered
                            /// freely. Because AsString is const, its value is fixed at compile
                            /// time. It can appear in switch case labels and attribute arguments,
                            /// where a static readonly field cannot. This string is 54 characters
                            /// long (44 + 10).
                            /// </summary>
                            public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS";

                            /// <summary>Complete path for the LM_GAD_ABS ZContrast</summary>
                            public static class ZContrast
                            {
                                /// <summary>Path for the LM_GAD_ABS ZContrast</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS.ZContrast";
                                /// <summary>Path for the LM_GAD_ABS ZContrast</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the LM_GAD_ABS ZContrast Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the LM_GAD_ABS ZContrast including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS.ZContrast.Offset";
                                    /// <summary>Path for the LM_GAD_ABS ZContrast including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the LM_GAD_ABS ZContrast Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the LM_GAD_ABS ZContrast including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS.ZContrast.Gain";
                                    /// <summary>Path for the LM_GAD_ABS ZContrast including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                            /// <summary>Complete path for the LM_GAD_ABS Custom</summary>
                            public static class Custom
                            {
                                /// <summary>Path for the LM_GAD_ABS Custom</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS.Custom";
                                /// <summary>Path for the LM_GAD_ABS Custom</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the LM_GAD_ABS Custom Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the LM_GAD_ABS Custom including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS.Custom.Offset";
                                    /// <summary>Path for the LM_GAD_ABS Custom including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the LM_GAD_ABS Custom Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the LM_GAD_ABS Custom including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS.Custom.Gain";
                                    /// <summary>Path for the LM_GAD_ABS Custom including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                            /// <summary>Complete path for the LM_GAD_ABS Custom2</summary>
                            public static class Custom2
                            {
                                /// <summary>Path for the LM_GAD_ABS Custom2</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS.Custom2";
                                /// <summary>Path for the LM_GAD_ABS Custom2</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the LM_GAD_ABS Custom2 Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the LM_GAD_ABS Custom2 including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS.Custom2.Offset";
                                    /// <summary>Path for the LM_GAD_ABS Custom2 including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the LM_GAD_ABS Custom2 Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the LM_GAD_ABS Custom2 including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS.Custom2.Gain";
                                    /// <summary>Path for the LM_GAD_ABS Custom2 including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                            /// <summary>Complete path for the LM_GAD_ABS LowAngle</summary>
                            public static class LowAngle
                            {
                                /// <summary>Path for the LM_GAD_ABS LowAngle</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS.LowAngle";
                                /// <summary>Path for the LM_GAD_ABS LowAngle</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the LM_GAD_ABS LowAngle Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the LM_GAD_ABS LowAngle including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS.LowAngle.Offset";
                                    /// <summary>Path for the LM_GAD_ABS LowAngle including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the LM_GAD_ABS LowAngle Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the LM_GAD_ABS LowAngle including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS.LowAngle.Gain";
                                    /// <summary>Path for the LM_GAD_ABS LowAngle including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                            /// <summary>Complete path for the LM_GAD_ABS AnularA</summary>
                            public static class AnularA
                            {
                                /// <summary>Path for the LM_GAD_ABS AnularA</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS.AnularA";
                                /// <summary>Path for the LM_GAD_ABS AnularA</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the LM_GAD_ABS AnularA Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the LM_GAD_ABS AnularA including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS.AnularA.Offset";
                                    /// <summary>Path for the LM_GAD_ABS AnularA including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the LM_GAD_ABS AnularA Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the LM_GAD_ABS AnularA including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS.AnularA.Gain";
                                    /// <summary>Path for the LM_GAD_ABS AnularA including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                            /// <summary>Complete path for the LM_GAD_ABS AnularB</summary>
                            public static class AnularB
                            {
                                /// <summary>Path for the LM_GAD_ABS AnularB</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS.AnularB";
                                /// <summary>Path for the LM_GAD_ABS AnularB</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the LM_GAD_ABS AnularB Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the LM_GAD_ABS AnularB including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS.AnularB.Offset";
                                    /// <summary>Path for the LM_GAD_ABS AnularB including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the LM_GAD_ABS AnularB Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the LM_GAD_ABS AnularB including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS.AnularB.Gain";
                                    /// <summary>Path for the LM_GAD_ABS AnularB including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                            /// <summary>Complete path for the LM_GAD_ABS AnularC</summary>
                            public static class AnularC
                            {
                                /// <summary>Path for the LM_GAD_ABS AnularC</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS.AnularC";
                                /// <summary>Path for the LM_GAD_ABS AnularC</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the LM_GAD_ABS AnularC Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the LM_GAD_ABS AnularC including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS.AnularC.Offset";
                                    /// <summary>Path for the LM_GAD_ABS AnularC including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the LM_GAD_ABS AnularC Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the LM_GAD_ABS AnularC including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS.AnularC.Gain";
                                    /// <summary>Path for the LM_GAD_ABS AnularC including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                            /// <summary>Complete path for the LM_GAD_ABS HighAngle</summary>
                            public static class HighAngle
                            {
                                /// <summary>Path for the LM_GAD_ABS HighAngle</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS.HighAngle";
                                /// <summary>Path for the LM_GAD_ABS HighAngle</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the LM_GAD_ABS HighAngle Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the LM_GAD_ABS HighAngle including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS.HighAngle.Offset";
                                    /// <summary>Path for the LM_GAD_ABS HighAngle including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the LM_GAD_ABS HighAngle Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the LM_GAD_ABS HighAngle including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS.HighAngle.Gain";
                                    /// <summary>Path for the LM_GAD_ABS HighAngle including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                        }
                        /// <summary>The hierarchy in the Mode1 LM_GAD_CBS2</summary>
                        public static class LM_GAD_CBS2
                        {
                            /// <summary>Full path for the Mode1 LM_GAD_CBS2</summary>
                            public static  string ToString() { return AsString; }
                            /// <summary>
                            /// LM_GAD_CBS2 keeps the LM_GAD_CBS channels ZContrast, Custom,
                            /// Custom2, LowAngle, AnularB, AnularC and HighAngle. It has no
                            /// AnularAB or AnularCD entries, so code that moves settings between
                            /// the two groups cannot assume every channel has a counterpart. The
                            /// name "LM_GAD_CBS" is a prefix of "LM_GAD_CBS2". A test such as
                            /// path.StartsWith(LM_GAD_CBS.AsString) is therefore also true for
                            /// "Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS2.ZContrast.Gain".
                            /// To match only one group, compare against AsString followed by "." or
                            /// compare whole segments. This string has 55 characters: the
                            /// 44-character prefix plus 11 for "LM_GAD_CBS2".
                            /// </summary>
                            public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS2";

                            /// <summary>Complete path for the LM_GAD_CBS2 ZContrast</summary>
                            public static class ZContrast
                            {
                                /// <summary>Path for the LM_GAD_CBS2 ZContrast</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS2.ZContrast";
                                /// <summary>Path for the LM_GAD_CBS2 ZContrast</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the LM_GAD_CBS2 ZContrast Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the LM_GAD_CBS2 ZContrast including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS2.ZContrast.Offset";
                                    /// <summary>Path for the LM_GAD_CBS2 ZContrast including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the LM_GAD_CBS2 ZContrast Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the LM_GAD_CBS2 ZContrast including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS2.ZContrast.Gain";
                                    /// <summary>Path for the LM_GAD_CBS2 ZContrast including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                            /// <summary>Complete path for the LM_GAD_CBS2 Custom</summary>
                            public static class Custom
                            {
                                /// <summary>Path for the LM_GAD_CBS2 Custom</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS2.Custom";
                                /// <summary>Path for the LM_GAD_CBS2 Custom</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the LM_GAD_CBS2 Custom Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the LM_GAD_CBS2 Custom including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS2.Custom.Offset";
                                    /// <summary>Path for the LM_GAD_CBS2 Custom including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the LM_GAD_CBS2 Custom Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the LM_GAD_CBS2 Custom including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS2.Custom.Gain";
                                    /// <summary>Path for the LM_GAD_CBS2 Custom including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                            /// <summary>Complete path for the LM_GAD_CBS2 Custom2</summary>
                            public static class Custom2
                            {
                                /// <summary>Path for the LM_GAD_CBS2 Custom2</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS2.Custom2";
                                /// <summary>Path for the LM_GAD_CBS2 Custom2</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the LM_GAD_CBS2 Custom2 Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the LM_GAD_CBS2 Custom2 including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS2.Custom2.Offset";
                                    /// <summary>Path for the LM_GAD_CBS2 Custom2 including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the LM_GAD_CBS2 Custom2 Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the LM_GAD_CBS2 Custom2 including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS2.Custom2.Gain";
                                    /// <summary>Path for the LM_GAD_CBS2 Custom2 including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                            /// <summary>Complete path for the LM_GAD_CBS2 LowAngle</summary>
                            public static class LowAngle
                            {
                                /// <summary>Path for the LM_GAD_CBS2 LowAngle</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS2.LowAngle";
                                /// <summary>Path for the LM_GAD_CBS2 LowAngle</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the LM_GAD_CBS2 LowAngle Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the LM_GAD_CBS2 LowAngle including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS2.LowAngle.Offset";
                                    /// <summary>Path for the LM_GAD_CBS2 LowAngle including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the LM_GAD_CBS2 LowAngle Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the LM_GAD_CBS2 LowAngle including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS2.LowAngle.Gain";
                                    /// <summary>Path for the LM_GAD_CBS2 LowAngle including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                            /// <summary>Complete path for the LM_GAD_CBS2 AnularB</summary>
                            public static class AnularB
                            {
                                /// <summary>Path for the LM_GAD_CBS2 AnularB</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS2.AnularB";
                                /// <summary>Path for the LM_GAD_CBS2 AnularB</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the LM_GAD_CBS2 AnularB Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the LM_GAD_CBS2 AnularB including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS2.AnularB.Offset";
                                    /// <summary>Path for the LM_GAD_CBS2 AnularB including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the LM_GAD_CBS2 AnularB Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the LM_GAD_CBS2 AnularB including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS2.AnularB.Gain";
                                    /// <summary>Path for the LM_GAD_CBS2 AnularB including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                            /// <summary>Complete path for the LM_GAD_CBS2 AnularC</summary>
                            public static class AnularC
                            {
                                /// <summary>Path for the LM_GAD_CBS2 AnularC</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS2.AnularC";
                                /// <summary>Path for the LM_GAD_CBS2 AnularC</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the LM_GAD_CBS2 AnularC Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the LM_GAD_CBS2 AnularC including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS2.AnularC.Offset";
                                    /// <summary>Path for the LM_GAD_CBS2 AnularC including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the LM_GAD_CBS2 AnularC Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the LM_GAD_CBS2 AnularC including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS2.AnularC.Gain";
                                    /// <summary>Path for the LM_GAD_CBS2 AnularC including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                            /// <summary>Complete path for the LM_GAD_CBS2 HighAngle</summary>
                            public static class HighAngle
                            {
                                /// <summary>Path for the LM_GAD_CBS2 HighAngle</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS2.HighAngle";
                                /// <summary>Path for the LM_GAD_CBS2 HighAngle</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the LM_GAD_CBS2 HighAngle Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the LM_GAD_CBS2 HighAngle including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS2.HighAngle.Offset";
                                    /// <summary>Path for the LM_GAD_CBS2 HighAngle including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the LM_GAD_CBS2 HighAngle Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the LM_GAD_CBS2 HighAngle including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_CBS2.HighAngle.Gain";
                                    /// <summary>Path for the LM_GAD_CBS2 HighAngle including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                        }
                        /// <summary>The hierarchy in the Mode1 LM_GAD_ABS2</summary>
                        public static class LM_GAD_ABS2
                        {
                            /// <summary>Full path for the Mode1 LM_GAD_ABS2</summary>
                            public static  string ToString() { return AsString; }
                            /// <summary>
                            /// LM_GAD_ABS2 declares the same eight channels as LM_GAD_ABS:
                            /// ZContrast, Custom, Custom2, LowAngle, AnularA, AnularB, AnularC and
                            /// HighAngle. Each has Offset and Gain beneath it, so a name-for-name
                            /// mapping between the two groups only needs the mode segment replaced.
                            /// As with the CBS pair, "LM_GAD_ABS" is a prefix of "LM_GAD_ABS2". A
                            /// plain StartsWith against LM_GAD_ABS.AsString also accepts every path
                            /// in this group, so prefix checks must include the trailing '.'.
                            /// Length is 44 + 11 = 55 characters. The child literals repeat this
                            /// text, so a rename has to be applied to all of them, including the
                            /// Offset and Gain strings.
                            /// </summary>
                            public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS2";

                            /// <summary>Complete path for the LM_GAD_ABS2 ZContrast</summary>
                            public static class ZContrast
                            {
                                /// <summary>Path for the LM_GAD_ABS2 ZContrast</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS2.ZContrast";
                                /// <summary>Path for the LM_GAD_ABS2 ZContrast</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the LM_GAD_ABS2 ZContrast Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the LM_GAD_ABS2 ZContrast including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS2.ZContrast.Offset";
                                    /// <summary>Path for the LM_GAD_ABS2 ZContrast including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the LM_GAD_ABS2 ZContrast Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the LM_GAD_ABS2 ZContrast including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS2.ZContrast.Gain";
                                    /// <summary>Path for the LM_GAD_ABS2 ZContrast including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                            /// <summary>Complete path for the LM_GAD_ABS2 Custom</summary>
                            public static class Custom
                            {
                                /// <summary>Path for the LM_GAD_ABS2 Custom</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS2.Custom";
                                /// <summary>Path for the LM_GAD_ABS2 Custom</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the LM_GAD_ABS2 Custom Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the LM_GAD_ABS2 Custom including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS2.Custom.Offset";
                                    /// <summary>Path for the LM_GAD_ABS2 Custom including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the LM_GAD_ABS2 Custom Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the LM_GAD_ABS2 Custom including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS2.Custom.Gain";
                                    /// <summary>Path for the LM_GAD_ABS2 Custom including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                            /// <summary>Complete path for the LM_GAD_ABS2 Custom2</summary>
                            public static class Custom2
                            {
                                /// <summary>Path for the LM_GAD_ABS2 Custom2</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS2.Custom2";
                                /// <summary>Path for the LM_GAD_ABS2 Custom2</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the LM_GAD_ABS2 Custom2 Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the LM_GAD_ABS2 Custom2 including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS2.Custom2.Offset";
                                    /// <summary>Path for the LM_GAD_ABS2 Custom2 including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the LM_GAD_ABS2 Custom2 Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the LM_GAD_ABS2 Custom2 including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS2.Custom2.Gain";
                                    /// <summary>Path for the LM_GAD_ABS2 Custom2 including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                            /// <summary>Complete path for the LM_GAD_ABS2 LowAngle</summary>
                            public static class LowAngle
                            {
                                /// <summary>Path for the LM_GAD_ABS2 LowAngle</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS2.LowAngle";
                                /// <summary>Path for the LM_GAD_ABS2 LowAngle</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the LM_GAD_ABS2 LowAngle Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the LM_GAD_ABS2 LowAngle including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS2.LowAngle.Offset";
                                    /// <summary>Path for the LM_GAD_ABS2 LowAngle including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the LM_GAD_ABS2 LowAngle Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the LM_GAD_ABS2 LowAngle including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS2.LowAngle.Gain";
                                    /// <summary>Path for the LM_GAD_ABS2 LowAngle including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                            /// <summary>Complete path for the LM_GAD_ABS2 AnularA</summary>
                            public static class AnularA
                            {
                                /// <summary>Path for the LM_GAD_ABS2 AnularA</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS2.AnularA";
                                /// <summary>Path for the LM_GAD_ABS2 AnularA</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the LM_GAD_ABS2 AnularA Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the LM_GAD_ABS2 AnularA including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS2.AnularA.Offset";
                                    /// <summary>Path for the LM_GAD_ABS2 AnularA including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the LM_GAD_ABS2 AnularA Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the LM_GAD_ABS2 AnularA including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS2.AnularA.Gain";
                                    /// <summary>Path for the LM_GAD_ABS2 AnularA including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                            /// <summary>Complete path for the LM_GAD_ABS2 AnularB</summary>
                            public static class AnularB
                            {
                                /// <summary>Path for the LM_GAD_ABS2 AnularB</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS2.AnularB";
                                /// <summary>Path for the LM_GAD_ABS2 AnularB</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the LM_GAD_ABS2 AnularB Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the LM_GAD_ABS2 AnularB including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS2.AnularB.Offset";
                                    /// <summary>Path for the LM_GAD_ABS2 AnularB including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the LM_GAD_ABS2 AnularB Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the LM_GAD_ABS2 AnularB including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS2.AnularB.Gain";
                                    /// <summary>Path for the LM_GAD_ABS2 AnularB including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                            /// <summary>Complete path for the LM_GAD_ABS2 AnularC</summary>
                            public static class AnularC
                            {
                                /// <summary>Path for the LM_GAD_ABS2 AnularC</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS2.AnularC";
                                /// <summary>Path for the LM_GAD_ABS2 AnularC</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the LM_GAD_ABS2 AnularC Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the LM_GAD_ABS2 AnularC including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS2.AnularC.Offset";
                                    /// <summary>Path for the LM_GAD_ABS2 AnularC including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the LM_GAD_ABS2 AnularC Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the LM_GAD_ABS2 AnularC including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS2.AnularC.Gain";
                                    /// <summary>Path for the LM_GAD_ABS2 AnularC including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                            /// <summary>Complete path for the LM_GAD_ABS2 HighAngle</summary>
                            public static class HighAngle
                            {
                                /// <summary>Path for the LM_GAD_ABS2 HighAngle</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS2.HighAngle";
                                /// <summary>Path for the LM_GAD_ABS2 HighAngle</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the LM_GAD_ABS2 HighAngle Offset</summary>
                                public static class Offset
                                {
                                    /// <summary>Path for the LM_GAD_ABS2 HighAngle including 'Offset'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS2.HighAngle.Offset";
                                    /// <summary>Path for the LM_GAD_ABS2 HighAngle including 'Offset'</summary>
                                    public static string ToString() { return AsString; }
                                }
                                /// <summary>Complete path for the LM_GAD_ABS2 HighAngle Gain</summary>
                                public static class Gain
                                {
                                    /// <summary>Path for the LM_GAD_ABS2 HighAngle including 'Gain'</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.LM_GAD_ABS2.HighAngle.Gain";
                                    /// <summary>Path for the LM_GAD_ABS2 HighAngle including 'Gain'</summary>
                                    public static string ToString() { return AsString; }
                                }
                            }
                        }
                        /// <summary>The hierarchy in the Mode1 STEM3</summary>
                        public static partial class STEM3
                        {
                            /// <summary>Full path for the Mode1 STEM3</summary>
                            public static  string ToString() { return AsString; }
                            public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.STEM3";

                            /// <summary>Complete path for the STEM3 BrightField</summary>
                            public static class BrightField
                            {
                                /// <summary>Path for the STEM3 BrightField</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.STEM3.BrightField";
                                /// <summary>Path for the STEM3 BrightField</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the STEM3 BrightField SEQ</summary>
                                public static class SEQ
                                {
                                    /// <summary>Path for the STEM3 BrightField SEQ</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.STEM3.BrightField.SEQ";
                                    /// <summary>Path for the STEM3 BrightField SEQ</summary>
                                    public static string ToString() { return AsString; }

                                    /// <summary>Complete path for the STEM3 BrightField SEQ Offset</summary>
                                    public static class Offset
                                    {
                                        /// <summary>Path for the STEM3 BrightField SEQ including 'Offset'</summary>
                                        public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.STEM3.BrightField.SEQ.Offset";
                                        /// <summary>Path for the STEM3 BrightField SEQ including 'Offset'</summary>
                                        public static string ToString() { return AsString; }
                                    }
                                    /// <summary>Complete path for the STEM3 BrightField SEQ Gain</summary>
                                    public static class Gain
                                    {
                                        /// <summary>Path for the STEM3 BrightField SEQ including 'Gain'</summary>
                                        public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.STEM3.BrightField.SEQ.Gain";
                                        /// <summary>Path for the STEM3 BrightField SEQ including 'Gain'</summary>
                                        public static string ToString() { return AsString; }
                                    }
                                }
                                /// <summary>Complete path for the STEM3 BrightField SPI</summary>
                                public static class SPI
                                {
                                    /// <summary>Path for the STEM3 BrightField SPI</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.STEM3.BrightField.SPI";
                                    /// <summary>Path for the STEM3 BrightField SPI</summary>
                                    public static string ToString() { return AsString; }

                                    /// <summary>Complete path for the STEM3 BrightField SPI Offset</summary>
                                    public static class Offset
                                    {
                                        /// <summary>Path for the STEM3 BrightField SPI including 'Offset'</summary>
                                        public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.STEM3.BrightField.SPI.Offset";
                                        /// <summary>Path for the STEM3 BrightField SPI including 'Offset'</summary>
                                        public static string ToString() { return AsString; }
                                    }
                                    /// <summary>Complete path for the STEM3 BrightField SPI Gain</summary>
                                    public static class Gain
                                    {
                                        /// <summary>Path for the STEM3 BrightField SPI including 'Gain'</summary>
                                        public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.STEM3.BrightField.SPI.Gain";
                                        /// <summary>Path for the STEM3 BrightField SPI including 'Gain'</summary>
                                        public static string ToString() { return AsString; }
                                    }
                                }
                            }
                            /// <summary>Complete path for the STEM3 DarkField</summary>
                            public static partial class DarkField
                            {
                                /// <summary>Path for the STEM3 DarkField</summary>
                                public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.STEM3.DarkField";
                                /// <summary>Path for the STEM3 DarkField</summary>
                                public static string ToString() { return AsString; }

                                /// <summary>Complete path for the STEM3 DarkField SEQ</summary>
                                public static class SEQ
                                {
                                    /// <summary>Path for the STEM3 DarkField SEQ</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.STEM3.DarkField.SEQ";
                                    /// <summary>Path for the STEM3 DarkField SEQ</summary>
                                    public static string ToString() { return AsString; }

                                    /// <summary>Complete path for the STEM3 DarkField SEQ Offset</summary>
                                    public static class Offset
                                    {
                                        /// <summary>Path for the STEM3 DarkField SEQ including 'Offset'</summary>
                                        public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.STEM3.DarkField.SEQ.Offset";
                                        /// <summary>Path for the STEM3 DarkField SEQ including 'Offset'</summary>
                                        public static string ToString() { return AsString; }
                                    }
                                    /// <summary>Complete path for the STEM3 DarkField SEQ Gain</summary>
                                    public static class Gain
                                    {
                                        /// <summary>Path for the STEM3 DarkField SEQ including 'Gain'</summary>
                                        public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.STEM3.DarkField.SEQ.Gain";
                                        /// <summary>Path for the STEM3 DarkField SEQ including 'Gain'</summary>
                                        public static string ToString() { return AsString; }
                                    }
                                }
                                /// <summary>Complete path for the STEM3 DarkField SPI</summary>
                                public static partial class SPI
                                {
                                    /// <summary>Path for the STEM3 DarkField SPI</summary>
                                    public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.STEM3.DarkField.SPI";
                                    /// <summary>Path for the STEM3 DarkField SPI</summary>
                                    public static string ToString() { return AsString; }

                                    /// <summary>Complete path for the STEM3 DarkField SPI Offset</summary>
                                    public static class Offset
                                    {
                                        /// <summary>Path for the STEM3 DarkField SPI including 'Offset'</summary>
                                        public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode1.STEM3.DarkField.SPI.Offset";
                                        /// <summary>Path for the STEM3 DarkField SPI including 'Offset'</summary>
                                        public static string ToString() { return AsString; }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
