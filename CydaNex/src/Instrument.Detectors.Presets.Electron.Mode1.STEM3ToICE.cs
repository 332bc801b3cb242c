#pragma warning disable SA1649 // File name must match first type name
#pragma warning disable SA1402 // File may only contain a single type
#pragma warning disable SA1204 // Static elements must appear before instance elements

namespace CydaNex
{
    /// <summary>
    /// Instrument OM paths.
    /// </summary>
    public static partial class Instrument
    {
        /// <summary>
        /// Detectors OM paths.
        /// </summary>
        public static partial class Detectors
        {
            /// <summary>
            /// Preset OM paths.
            /// </summary>
            public static partial class Presets
            {
                /// <summary>
                /// Electron OM paths.
                /// </summary>
                public static partial class Electron
                {
                    /// <summary>
                    /// Mode 1 OM paths.
                    /// </summary>
                    public static partial class Mode1
                    {
                        /// <summary>
                        /// STEM 3 OM paths.
                        /// </summary>
                        public static partial class STEM3
                        {
                            /// <summary>
                            /// Dark Field OM paths.
                            /// </summary>
                            public static partial class DarkField
                            {
                                /// <summary>
                                /// SPI OM paths.
                                /// </summary>
                                public static partial class SPI
                                {
                                    /// <summary>
                                    /// Gain OM paths.
                                    /// </summary>
                                    public static class Gain
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3.DarkField.SPI.Gain";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }

                                }
                            }

                           
                            /// <summary>
                            /// Angular OM paths.
                            /// </summary>
                            public static class Angular
                            {

                                /// <summary>
                                /// Path as string.
                                /// </summary>
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3.Angular";

                                /// <summary>Returns the OmPath in string format.</summary>
                                /// <returns><see cref="string"/></returns>
                                public static string ToString() => AsString;

                                /// <summary>
                                /// SEQ OM paths.
                                /// </summary>
                                public static class SEQ
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3.Angular.SEQ";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                    /// <summary>
                                    /// Offset OM paths.
                                    /// </summary>
                                    public static class Offset
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3.Angular.SEQ.Offset";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                    /// <summary>
                                    /// Gain OM paths.
                                    /// </summary>
                                    public static class Gain
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3.Angular.SEQ.Gain";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                }
                                /// <summary>
                                /// SPI OM paths.
                                /// </summary>
                                public static class SPI
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3.Angular.SPI";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                    /// <summary>
                                    /// Offset OM paths.
                                    /// </summary>
                                    public static class Offset
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3.Angular.SPI.Offset";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                    /// <summary>
                                    /// Gain OM paths.
                                    /// </summary>
                                    public static class Gain
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3.Angular.SPI.Gain";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                }
                            }
                           
                            /// <summary>
                            /// Angular Custom OM paths.
                            /// </summary>
                            public static class AngularCustom
                            {

                                /// <summary>
                                /// Path as string.
                                /// </summary>
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3.AngularCustom";

                                /// <summary>Returns the OmPath in string format.</summary>
                                /// <returns><see cref="string"/></returns>
                                public static string ToString() => AsString;

                                /// <summary>
                                /// SEQ OM paths.
                                /// </summary>
                                public static class SEQ
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3.AngularCustom.SEQ";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                    /// <summary>
                                    /// Offset OM paths.
                                    /// </summary>
                                    public static class Offset
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3.AngularCustom.SEQ.Offset";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                    /// <summary>
                                    /// Gain OM paths.
                                    /// </summary>
                                    public static class Gain
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3.AngularCustom.SEQ.Gain";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                }
                                /// <summary>
                                /// SPI OM paths.
                                /// </summary>
                                public static class SPI
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3.AngularCustom.SPI";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                    /// <summary>
                                    /// Offset OM paths.
                                    /// </summary>
                                    public static class Offset
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3.AngularCustom.SPI.Offset";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                    /// <summary>
                                    /// Gain OM paths.
                                    /// </summary>
                                    public static class Gain
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3.AngularCustom.SPI.Gain";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                }
                            }
                        }
                        /// <summary>
                        /// STEM 3 G Mode OM paths.
                        /// </summary>
                        public static class STEM3_GMode
                        {

                            /// <summary>
                            /// Path as string.
                            /// </summary>
                            public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode";

                            /// <summary>Returns the OmPath in string format.</summary>
                            /// <returns><see cref="string"/></returns>
                            public static string ToString() => AsString;

                            /// <summary>
                            /// Bright Field OM paths.
                            /// </summary>
                            public static class BrightField
                            {

                                /// <summary>
                                /// Path as string.
                                /// </summary>
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.BrightField";

                                /// <summary>Returns the OmPath in string format.</summary>
                                /// <returns><see cref="string"/></returns>
                                public static string ToString() => AsString;

                                /// <summary>
                                /// SEQ OM paths.
                                /// </summary>
                                public static class SEQ
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.BrightField.SEQ";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                    /// <summary>
                                    /// Offset OM paths.
                                    /// </summary>
                                    public static class Offset
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.BrightField.SEQ.Offset";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                    /// <summary>
                                    /// Gain OM paths.
                                    /// </summary>
                                    public static class Gain
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.BrightField.SEQ.Gain";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                }
                                /// <summary>
                                /// SPI OM paths.
                                /// </summary>
                                public static class SPI
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.BrightField.SPI";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                    /// <summary>
                                    /// Offset OM paths.
                                    /// </summary>
                                    public static class Offset
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.BrightField.SPI.Offset";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                    /// <summary>
                                    /// Gain OM paths.
                                    /// </summary>
                                    public static class Gain
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.BrightField.SPI.Gain";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                }
                            }
                            /// <summary>
                            /// Dark Field 1 OM paths.
                            /// </summary>
                            public static class DarkField1
                            {

                                /// <summary>
                                /// Path as string.
                                /// </summary>
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.DarkField1";

                                /// <summary>Returns the OmPath in string format.</summary>
                                /// <returns><see cref="string"/></returns>
                                public static string ToString() => AsString;

                                /// <summary>
                                /// SEQ OM paths.
                                /// </summary>
                                public static class SEQ
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.DarkField1.SEQ";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                    /// <summary>
                                    /// Offset OM paths.
                                    /// </summary>
                                    public static class Offset
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.DarkField1.SEQ.Offset";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                    /// <summary>
                                    /// Gain OM paths.
                                    /// </summary>
                                    public static class Gain
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.DarkField1.SEQ.Gain";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                }
                                /// <summary>
                                /// SPI OM paths.
                                /// </summary>
                                public static class SPI
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.DarkField1.SPI";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                    /// <summary>
                                    /// Offset OM paths.
                                    /// </summary>
                                    public static class Offset
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.DarkField1.SPI.Offset";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                    /// <summary>
                                    /// Gain OM paths.
                                    /// </summary>
                                    public static class Gain
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.DarkField1.SPI.Gain";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                }
                            }
                            /// <summary>
                            /// Dark Field 2 OM paths.
                            /// </summary>
                            public static class DarkField2
                            {

                                /// <summary>
                                /// Path as string.
                                /// </summary>
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.DarkField2";

                                /// <summary>Returns the OmPath in string format.</summary>
                                /// <returns><see cref="string"/></returns>
                                public static string ToString() => AsString;

                                /// <summary>
                                /// SEQ OM paths.
                                /// </summary>
                                public static class SEQ
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.DarkField2.SEQ";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                    /// <summary>
                                    /// Offset OM paths.
                                    /// </summary>
                                    public static class Offset
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.DarkField2.SEQ.Offset";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                    /// <summary>
                                    /// Gain OM paths.
                                    /// </summary>
                                    public static class Gain
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.DarkField2.SEQ.Gain";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                }
                                /// <summary>
                                /// SPI OM paths.
                                /// </summary>
                                public static class SPI
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.DarkField2.SPI";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                    /// <summary>
                                    /// Offset OM paths.
                                    /// </summary>
                                    public static class Offset
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.DarkField2.SPI.Offset";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                    /// <summary>
                                    /// Gain OM paths.
                                    /// </summary>
                                    public static class Gain
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.DarkField2.SPI.Gain";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                }
                            }
                            /// <summary>
                            /// Dark Field 3 OM paths.
                            /// </summary>
                            public static class DarkField3
                            {

                                /// <summary>
                                /// Path as string.
                                /// </summary>
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.DarkField3";

                                /// <summary>Returns the OmPath in string format.</summary>
                                /// <returns><see cref="string"/></returns>
                                public static string ToString() => AsString;

                                /// <summary>
                                /// SEQ OM paths.
                                /// </summary>
                                public static class SEQ
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.DarkField3.SEQ";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                    /// <summary>
                                    /// Offset OM paths.
                                    /// </summary>
                                    public static class Offset
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.DarkField3.SEQ.Offset";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                    /// <summary>
                                    /// Gain OM paths.
                                    /// </summary>
                                    public static class Gain
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.DarkField3.SEQ.Gain";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                }
                                /// <summary>
                                /// SPI OM paths.
                                /// </summary>
                                public static class SPI
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.DarkField3.SPI";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                    /// <summary>
                                    /// Offset OM paths.
                                    /// </summary>
                                    public static class Offset
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.DarkField3.SPI.Offset";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                    /// <summary>
                                    /// Gain OM paths.
                                    /// </summary>
                                    public static class Gain
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.DarkField3.SPI.Gain";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                }
                            }
                            /// <summary>
                            /// Dark Field 4 OM paths.
                            /// </summary>
                            public static class DarkField4
                            {

                                /// <summary>
                                /// Path as string.
                                /// </summary>
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.DarkField4";

                                /// <summary>Returns the OmPath in string format.</summary>
                                /// <returns><see cref="string"/></returns>
                                public static string ToString() => AsString;

                                /// <summary>
                                /// SEQ OM paths.
                                /// </summary>
                                public static class SEQ
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.DarkField4.SEQ";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                    /// <summary>
                                    /// Offset OM paths.
                                    /// </summary>
                                    public static class Offset
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.DarkField4.SEQ.Offset";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                    /// <summary>
                                    /// Gain OM paths.
                                    /// </summary>
                                    public static class Gain
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.DarkField4.SEQ.Gain";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                }
                                /// <summary>
                                /// SPI OM paths.
                                /// </summary>
                                public static class SPI
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.DarkField4.SPI";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                    /// <summary>
                                    /// Offset OM paths.
                                    /// </summary>
                                    public static class Offset
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.DarkField4.SPI.Offset";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                    /// <summary>
                                    /// Gain OM paths.
                                    /// </summary>
                                    public static class Gain
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.DarkField4.SPI.Gain";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                }
                            }
                            /// <summary>
                            /// HAADF OM paths.
                            /// </summary>
                            public static class HAADF
                            {

                                /// <summary>
                                /// Path as string.
                                /// </summary>
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.HAADF";

                                /// <summary>Returns the OmPath in string format.</summary>
                                /// <returns><see cref="string"/></returns>
                                public static string ToString() => AsString;

                                /// <summary>
                                /// SEQ OM paths.
                                /// </summary>
                                public static class SEQ
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.HAADF.SEQ";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                    /// <summary>
                                    /// Offset OM paths.
                                    /// </summary>
                                    public static class Offset
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.HAADF.SEQ.Offset";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                    /// <summary>
                                    /// Gain OM paths.
                                    /// </summary>
                                    public static class Gain
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.HAADF.SEQ.Gain";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                }
                                /// <summary>
                                /// SPI OM paths.
                                /// </summary>
                                public static class SPI
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.HAADF.SPI";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                    /// <summary>
                                    /// Offset OM paths.
                                    /// </summary>
                                    public static class Offset
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.HAADF.SPI.Offset";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                    /// <summary>
                                    /// Gain OM paths.
                                    /// </summary>
                                    public static class Gain
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.HAADF.SPI.Gain";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                }
                            }
                            /// <summary>
                            /// Annular Custom 1 OM paths.
                            /// </summary>
                            public static class AnnularCustom1
                            {

                                /// <summary>
                                /// Path as string.
                                /// </summary>
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.AnnularCustom1";

                                /// <summary>Returns the OmPath in string format.</summary>
                                /// <returns><see cref="string"/></returns>
                                public static string ToString() => AsString;

                                /// <summary>
                                /// SEQ OM paths.
                                /// </summary>
                                public static class SEQ
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.AnnularCustom1.SEQ";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                    /// <summary>
                                    /// Offset OM paths.
                                    /// </summary>
                                    public static class Offset
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.AnnularCustom1.SEQ.Offset";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                    /// <summary>
                                    /// Gain OM paths.
                                    /// </summary>
                                    public static class Gain
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.AnnularCustom1.SEQ.Gain";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                }
                                /// <summary>
                                /// SPI OM paths.
                                /// </summary>
                                public static class SPI
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.AnnularCustom1.SPI";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                    /// <summary>
                                    /// Offset OM paths.
                                    /// </summary>
                                    public static class Offset
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.AnnularCustom1.SPI.Offset";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                    /// <summary>
                                    /// Gain OM paths.
                                    /// </summary>
                                    public static class Gain
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.AnnularCustom1.SPI.Gain";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                }
                            }
                            /// <summary>
                            /// Annular Custom 2 OM paths.
                            /// </summary>
                            public static class AnnularCustom2
                            {

                                /// <summary>
                                /// Path as string.
                                /// </summary>
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.AnnularCustom2";

                                /// <summary>Returns the OmPath in string format.</summary>
                                /// <returns><see cref="string"/></returns>
                                public static string ToString() => AsString;

                                /// <summary>
                                /// SEQ OM paths.
                                /// </summary>
                                public static class SEQ
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.AnnularCustom2.SEQ";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                    /// <summary>
                                    /// Offset OM paths.
                                    /// </summary>
                                    public static class Offset
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.AnnularCustom2.SEQ.Offset";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                    /// <summary>
                                    /// Gain OM paths.
                                    /// </summary>
                                    public static class Gain
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.AnnularCustom2.SEQ.Gain";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                }
                                /// <summary>
                                /// SPI OM paths.
                                /// </summary>
                                public static class SPI
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.AnnularCustom2.SPI";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                    /// <summary>
                                    /// Offset OM paths.
                                    /// </summary>
                                    public static class Offset
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.AnnularCustom2.SPI.Offset";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                    /// <summary>
                                    /// Gain OM paths.
                                    /// </summary>
                                    public static class Gain
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.AnnularCustom2.SPI.Gain";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                }
                            }
                            /// <summary>
                            /// Annular Custom 3 OM paths.
                            /// </summary>
                            public static class AnnularCustom3
                            {

                                /// <summary>
                                /// Path as string.
                                /// </summary>
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.AnnularCustom3";

                                /// <summary>Returns the OmPath in string format.</summary>
                                /// <returns><see cref="string"/></returns>
                                public static string ToString() => AsString;

                                /// <summary>
                                /// SEQ OM paths.
                                /// </summary>
                                public static class SEQ
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.AnnularCustom3.SEQ";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                    /// <summary>
                                    /// Offset OM paths.
                                    /// </summary>
                                    public static class Offset
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.AnnularCustom3.SEQ.Offset";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                    /// <summary>
                                    /// Gain OM paths.
                                    /// </summary>
                                    public static class Gain
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.AnnularCustom3.SEQ.Gain";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                }
                                /// <summary>
                                /// SPI OM paths.
                                /// </summary>
                                public static class SPI
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.AnnularCustom3.SPI";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                    /// <summary>
                                    /// Offset OM paths.
                                    /// </summary>
                                    public static class Offset
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.AnnularCustom3.SPI.Offset";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                    /// <summary>
                                    /// Gain OM paths.
                                    /// </summary>
                                    public static class Gain
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.AnnularCustom3.SPI.Gain";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                }
                            }
                            /// <summary>
                            /// Annular Custom 4 OM paths.
                            /// </summary>
                            public static class AnnularCustom4
                            {

                                /// <summary>
                                /// Path as string.
                                /// </summary>
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.AnnularCustom4";

                                /// <summary>Returns the OmPath in string format.</summary>
                                /// <returns><see cref="string"/></returns>
                                public static string ToString() => AsString;

                                /// <summary>
                                /// SEQ OM paths.
                                /// </summary>
                                public static class SEQ
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.AnnularCustom4.SEQ";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                    /// <summary>
                                    /// Offset OM paths.
                                    /// </summary>
                                    public static class Offset
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.AnnularCustom4.SEQ.Offset";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                    /// <summary>
                                    /// Gain OM paths.
                                    /// </summary>
                                    public static class Gain
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.AnnularCustom4.SEQ.Gain";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                }
                                /// <summary>
                                /// SPI OM paths.
                                /// </summary>
                                public static class SPI
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.AnnularCustom4.SPI";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                    /// <summary>
                                    /// Offset OM paths.
                                    /// </summary>
                                    public static class Offset
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.AnnularCustom4.SPI.Offset";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                    /// <summary>
                                    /// Gain OM paths.
                                    /// </summary>
                                    public static class Gain
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.AnnularCustom4.SPI.Gain";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                }
                            }
                            /// <summary>
                            /// Angular Custom OM paths.
                            /// </summary>
                            public static class AngularCustom
                            {

                                /// <summary>
                                /// Path as string.
                                /// </summary>
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.AngularCustom";

                                /// <summary>Returns the OmPath in string format.</summary>
                                /// <returns><see cref="string"/></returns>
                                public static string ToString() => AsString;

                                /// <summary>
                                /// SEQ OM paths.
                                /// </summary>
                                public static class SEQ
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.AngularCustom.SEQ";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                    /// <summary>
                                    /// Offset OM paths.
                                    /// </summary>
                                    public static class Offset
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.AngularCustom.SEQ.Offset";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                    /// <summary>
                                    /// Gain OM paths.
                                    /// </summary>
                                    public static class Gain
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.AngularCustom.SEQ.Gain";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                }
                                /// <summary>
                                /// SPI OM paths.
                                /// </summary>
                                public static class SPI
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.AngularCustom.SPI";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                    /// <summary>
                                    /// Offset OM paths.
                                    /// </summary>
                                    public static class Offset
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.AngularCustom.SPI.Offset";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                    /// <summary>
                                    /// Gain OM paths.
                                    /// </summary>
                                    public static class Gain
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.STEM3_GMode.AngularCustom.SPI.Gain";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                }
                            }
                        }
                        /// <summary>
                        /// ECD OM paths.
                        /// </summary>
                        public static class ECD
                        {

                            /// <summary>
                            /// Path as string.
                            /// </summary>
                            public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ECD";

                            /// <summary>Returns the OmPath in string format.</summary>
                            /// <returns><see cref="string"/></returns>
                            public static string ToString() => AsString;

                            /// <summary>
                            /// SE OM paths.
                            /// </summary>
                            public static class SE
                            {

                                /// <summary>
                                /// Path as string.
                                /// </summary>
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ECD.SE";

                                /// <summary>Returns the OmPath in string format.</summary>
                                /// <returns><see cref="string"/></returns>
                                public static string ToString() => AsString;
                                /// <summary>
                                /// Offset OM paths.
                                /// </summary>
                                public static class Offset
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ECD.SE.Offset";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                }
                                /// <summary>
                                /// Gain OM paths.
                                /// </summary>
                                public static class Gain
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ECD.SE.Gain";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                }
                                /// <summary>
                                /// Enhanced Contrast OM paths.
                                /// </summary>
                                public static class EnhancedContrast
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ECD.SE.EnhancedContrast";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                }
                                /// <summary>
                                /// Mode OM paths.
                                /// </summary>
                                public static class Mode
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ECD.SE.Mode";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                }
                            }
                            /// <summary>
                            /// BSE OM paths.
                            /// </summary>
                            public static class BSE
                            {

                                /// <summary>
                                /// Path as string.
                                /// </summary>
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ECD.BSE";

                                /// <summary>Returns the OmPath in string format.</summary>
                                /// <returns><see cref="string"/></returns>
                                public static string ToString() => AsString;
                                /// <summary>
                                /// Offset OM paths.
                                /// </summary>
                                public static class Offset
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ECD.BSE.Offset";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                }
                                /// <summary>
                                /// Gain OM paths.
                                /// </summary>
                                public static class Gain
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ECD.BSE.Gain";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                }
                                /// <summary>
                                /// Enhanced Contrast OM paths.
                                /// </summary>
                                public static class EnhancedContrast
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ECD.BSE.EnhancedContrast";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                }
                                /// <summary>
                                /// Mode OM paths.
                                /// </summary>
                                public static class Mode
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ECD.BSE.Mode";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                }
                            }
                            /// <summary>
                            /// Custom OM paths.
                            /// </summary>
                            public static class Custom
                            {

                                /// <summary>
                                /// Path as string.
                                /// </summary>
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ECD.Custom";

                                /// <summary>Returns the OmPath in string format.</summary>
                                /// <returns><see cref="string"/></returns>
                                public static string ToString() => AsString;
                                /// <summary>
                                /// Offset OM paths.
                                /// </summary>
                                public static class Offset
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ECD.Custom.Offset";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                }
                                /// <summary>
                                /// Gain OM paths.
                                /// </summary>
                                public static class Gain
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ECD.Custom.Gain";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                }
                                /// <summary>
                                /// Enhanced Contrast OM paths.
                                /// </summary>
                                public static class EnhancedContrast
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ECD.Custom.EnhancedContrast";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                }
                                /// <summary>
                                /// Mode OM paths.
                                /// </summary>
                                public static class Mode
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ECD.Custom.Mode";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                }
                            }
                        }
                        /// <summary>
                        /// GBSD OM paths.
                        /// </summary>
                        public static class GBSD
                        {

                            /// <summary>
                            /// Path as string.
                            /// </summary>
                            public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.GBSD";

                            /// <summary>Returns the OmPath in string format.</summary>
                            /// <returns><see cref="string"/></returns>
                            public static string ToString() => AsString;

                            /// <summary>
                            /// SE OM paths.
                            /// </summary>
                            public static class SE
                            {

                                /// <summary>
                                /// Path as string.
                                /// </summary>
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.GBSD.SE";

                                /// <summary>Returns the OmPath in string format.</summary>
                                /// <returns><see cref="string"/></returns>
                                public static string ToString() => AsString;
                                /// <summary>
                                /// Offset OM paths.
                                /// </summary>
                                public static class Offset
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.GBSD.SE.Offset";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                }
                                /// <summary>
                                /// Gain OM paths.
                                /// </summary>
                                public static class Gain
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.GBSD.SE.Gain";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                }
                                /// <summary>
                                /// Enhanced Contrast OM paths.
                                /// </summary>
                                public static class EnhancedContrast
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.GBSD.SE.EnhancedContrast";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                }
                            }
                            /// <summary>
                            /// BSE OM paths.
                            /// </summary>
                            public static class BSE
                            {

                                /// <summary>
                                /// Path as string.
                                /// </summary>
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.GBSD.BSE";

                                /// <summary>Returns the OmPath in string format.</summary>
                                /// <returns><see cref="string"/></returns>
                                public static string ToString() => AsString;
                                /// <summary>
                                /// Offset OM paths.
                                /// </summary>
                                public static class Offset
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.GBSD.BSE.Offset";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                }
                                /// <summary>
                                /// Gain OM paths.
                                /// </summary>
                                public static class Gain
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.GBSD.BSE.Gain";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                }
                                /// <summary>
                                /// Enhanced Contrast OM paths.
                                /// </summary>
                                public static class EnhancedContrast
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.GBSD.BSE.EnhancedContrast";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                }
                            }
                            /// <summary>
                            /// Mix OM paths.
                            /// </summary>
                            public static class Mix
                            {

                                /// <summary>
                                /// Path as string.
                                /// </summary>
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.GBSD.Mix";

                                /// <summary>Returns the OmPath in string format.</summary>
                                /// <returns><see cref="string"/></returns>
                                public static string ToString() => AsString;
                                /// <summary>
                                /// Offset OM paths.
                                /// </summary>
                                public static class Offset
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.GBSD.Mix.Offset";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                }
                                /// <summary>
                                /// Gain OM paths.
                                /// </summary>
                                public static class Gain
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.GBSD.Mix.Gain";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                }
                                /// <summary>
                                /// Enhanced Contrast OM paths.
                                /// </summary>
                                public static class EnhancedContrast
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.GBSD.Mix.EnhancedContrast";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                }
                            }
                        }
                        /// <summary>
                        /// GSED OM paths.
                        /// </summary>
                        public static class GSED
                        {

                            /// <summary>
                            /// Path as string.
                            /// </summary>
                            public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.GSED";

                            /// <summary>Returns the OmPath in string format.</summary>
                            /// <returns><see cref="string"/></returns>
                            public static string ToString() => AsString;

                            /// <summary>
                            /// SE OM paths.
                            /// </summary>
                            public static class SE
                            {

                                /// <summary>
                                /// Path as string.
                                /// </summary>
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.GSED.SE";

                                /// <summary>Returns the OmPath in string format.</summary>
                                /// <returns><see cref="string"/></returns>
                                public static string ToString() => AsString;
                                /// <summary>
                                /// Offset OM paths.
                                /// </summary>
                                public static class Offset
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.GSED.SE.Offset";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                }
                                /// <summary>
                                /// Gain OM paths.
                                /// </summary>
                                public static class Gain
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.GSED.SE.Gain";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                }
                                /// <summary>
                                /// Enhanced Contrast OM paths.
                                /// </summary>
                                public static class EnhancedContrast
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.GSED.SE.EnhancedContrast";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                }
                            }
                        }
                        /// <summary>
                        /// ICE OM paths.
                        /// </summary>
                        public static partial class ICE
                        {

                            /// <summary>
                            /// Path as string.
                            /// </summary>
                            public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE";

                            /// <summary>Returns the OmPath in string format.</summary>
                            /// <returns><see cref="string"/></returns>
                            public static string ToString() => AsString;

                            /// <summary>
                            /// SE OM paths.
                            /// </summary>
                            public static partial class SE
                            {

                                /// <summary>
                                /// Path as string.
                                /// </summary>
                                public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.SE";

                                /// <summary>Returns the OmPath in string format.</summary>
                                /// <returns><see cref="string"/></returns>
                                public static string ToString() => AsString;
                                /// <summary>
                                /// SEQ OM paths.
                                /// </summary>
                                public static class SEQ
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.SE.SEQ";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                    /// <summary>
                                    /// Gain OM paths.
                                    /// </summary>
                                    public static class Gain
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.SE.SEQ.Gain";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                    /// <summary>
                                    /// Offset OM paths.
                                    /// </summary>
                                    public static class Offset
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.SE.SEQ.Offset";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                    /// <summary>
                                    /// Grid OM paths.
                                    /// </summary>
                                    public static class Grid
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.SE.SEQ.Grid";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                    /// <summary>
                                    /// Converter OM paths.
                                    /// </summary>
                                    public static class Converter
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.SE.SEQ.Converter";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                    /// <summary>
                                    /// Scintillator OM paths.
                                    /// </summary>
                                    public static class Scintillator
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.SE.SEQ.Scintillator";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                }
                                /// <summary>
                                /// Choke HV and Currents OM paths.
                                /// </summary>
                                public static class ChokeHVandCurrents
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.SE.ChokeHVandCurrents";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                }
                                /// <summary>
                                /// SPI OM paths.
                                /// </summary>
                                public static partial class SPI
                                {

                                    /// <summary>
                                    /// Path as string.
                                    /// </summary>
                                    public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.SE.SPI";

                                    /// <summary>Returns the OmPath in string format.</summary>
                                    /// <returns><see cref="string"/></returns>
                                    public static string ToString() => AsString;
                                    /// <summary>
                                    /// Gain OM paths.
                                    /// </summary>
                                    public static class Gain
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.SE.SPI.Gain";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                    /// <summary>
                                    /// Offset OM paths.
                                    /// </summary>
                                    public static class Offset
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.SE.SPI.Offset";

                                        /// <summary>Returns the OmPath in string format.</summary>
                                        /// <returns><see cref="string"/></returns>
                                        public static string ToString() => AsString;
                                    }
                                    /// <summary>
                                    /// Grid OM paths.
                                    /// </summary>
                                    public static partial class Grid
                                    {

                                        /// <summary>
                                        /// Path as string.
                                        /// </summary>
                                        public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ICE.SE.SPI.Grid";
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
