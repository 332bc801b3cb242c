/*
 * Gives each setting under Instrument.Alignments.AutonomousAlignments a typed handle for its
 * dotted path. Every nested static class holds a const AsString equal to its own nesting path
 * starting at Instrument, and a static ToString that returns that same constant. Nothing is
 * computed or stored at run time, and each literal is kept in step with the class nesting by hand.
 * Because every class is partial, further nested classes can be declared under the same path in
 * separate declarations and merge into the same type.
 */
namespace CydaNex
{
    public static partial class Instrument
    {
        public static partial class Alignments
        {
            public static partial class AutonomousAlignments
            {
                /// <summary>
                /// Every deeper string in this branch is this text followed by a dot and the nested
                /// class names, for example this value plus ".MicroscopeStateIsHidden". Renaming a
                /// class here means editing its own literal and every literal beneath it.
                /// </summary>
                public const string AsString = @"Instrument.Alignments.AutonomousAlignments";
                public static string ToString() => AsString;

                public static partial class MicroscopeStateIsHidden
                {
                    public const string AsString = @"Instrument.Alignments.AutonomousAlignments.MicroscopeStateIsHidden";
                    public static string ToString() => AsString;
                }

                public static partial class ShowPreventiveMaintenanceDialogInUI
                {
                    public const string AsString = @"Instrument.Alignments.AutonomousAlignments.ShowPreventiveMaintenanceDialogInUI";
                    public static string ToString() => AsString;
                }
                public static partial class HiddenControls
                {
                    public const string AsString = @"Instrument.Alignments.AutonomousAlignments.HiddenControls";
                    public static string ToString() => AsString;

                    public static partial class ElectronBeam
                    {
                        public const string AsString = @"Instrument.Alignments.AutonomousAlignments.HiddenControls.ElectronBeam";
                        public static string ToString() => AsString;

                        public static partial class BeamCurrent
                        {
                            /// <summary>
                            /// This has the same final segment as Optics.BeamCurrent, yet it is a
                            /// different string because the full path is spelled out. Compare whole
                            /// strings rather than the last segment, or the two collide.
                            /// </summary>
                            public const string AsString = @"Instrument.Alignments.AutonomousAlignments.HiddenControls.ElectronBeam.BeamCurrent";
                            public static string ToString() => AsString;
                        }
                        public static partial class BeamCurrentIndex
                        {
                            public const string AsString = @"Instrument.Alignments.AutonomousAlignments.HiddenControls.ElectronBeam.BeamCurrentIndex";
                            public static string ToString() => AsString;
                        }
                        public static partial class CrossOverZoom
                        {
                            public const string AsString = @"Instrument.Alignments.AutonomousAlignments.HiddenControls.ElectronBeam.CrossOverZoom";
                            public static string ToString() => AsString;
                        }
                        public static partial class HV
                        {
                            public const string AsString = @"Instrument.Alignments.AutonomousAlignments.HiddenControls.ElectronBeam.HV";
                            public static string ToString() => AsString;
                        }
                    }
                }
            }
        }
    }
}
