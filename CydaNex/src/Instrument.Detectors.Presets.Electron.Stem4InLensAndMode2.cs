/*
 * Publishes a tree of string keys for electron detector preset settings, built from nested static
 * classes whose nesting mirrors the dotted key. Each class that declares AsString holds a constant
 * equal to its own class path, starting at Instrument and leaving out the CydaNex namespace, and
 * its static ToString returns that same constant, so callers can write either Path.AsString or
 * Path.ToString(). Leaf classes such as Gain, Offset, SuctionTube and Mirror name single settings,
 * and their parents name a detector, segment or mode. No state is shared and no call order is
 * needed, because every value is a compile-time constant.
 */
namespace CydaNex
{
public static partial class Instrument
{
public static partial class Detectors
{
public static partial class Presets
{
	#region Electron
	public static partial class Electron
	{
		public static partial class Stem4InLens
		{
			public static partial class STEM3_GMode
			{
				public static partial class DarkField2
				{
					/// <summary>
					/// Each key is built by joining every enclosing class name with a dot from
					/// Instrument down to the leaf, so this one is Instrument, Detectors, Presets,
					/// Electron, Stem4InLens, STEM3_GMode, DarkField2, Offset. Renaming or moving
					/// any class on that path leaves the literal stale unless the string is edited
					/// to match, because nothing derives it from the type.
					/// </summary>
					public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.STEM3_GMode.DarkField2.Offset"; public static string ToString() { return AsString; } }
					/// <summary>
					/// Gain sits beside Offset under the same parent, and the two keys differ only
					/// in their last segment, so code that strips the final segment gets back the
					/// parent path for both.
					/// </summary>
					public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.STEM3_GMode.DarkField2.Gain"; public static string ToString() { return AsString; } }

				}
				/// <summary>
				/// DarkField3 follows the same shape as its siblings: a key for the segment itself
				/// plus one key each for its Offset and Gain settings.
				/// </summary>
				public static class DarkField3
				{
				/// <summary>
				/// The @ prefix makes this a verbatim literal; with no backslashes or quotes
				/// inside, it holds exactly the characters shown.
				/// </summary>
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.STEM3_GMode.DarkField3";
				/// <summary>
				/// Because the class is static and can't be instantiated, this static method is
				/// what a call written as DarkField3.ToString() reaches, and it returns the same
				/// constant as AsString, never null.
				/// </summary>
				public static string ToString() { return AsString; }

				/// <summary>
				/// Offset is declared before Gain here, while the TLD groups below list Gain first;
				/// declaration order has no effect on the values or on lookup by name.
				/// </summary>
				public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.STEM3_GMode.DarkField3.Offset"; public static string ToString() { return AsString; } }
					public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.STEM3_GMode.DarkField3.Gain"; public static string ToString() { return AsString; } }

				}
				/// <summary>
				/// DarkField4 repeats the DarkField3 layout with only the segment name changed in
				/// all three strings.
				/// </summary>
				public static class DarkField4
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.STEM3_GMode.DarkField4";
				public static string ToString() { return AsString; }

				public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.STEM3_GMode.DarkField4.Offset"; public static string ToString() { return AsString; } }
					public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.STEM3_GMode.DarkField4.Gain"; public static string ToString() { return AsString; } }

				}
				/// <summary>
				/// The HAADF key differs from the DarkField keys only in its segment name, so code
				/// that compares whole strings tells them apart even though their leaf keys end in
				/// the same Offset and Gain.
				/// </summary>
				public static class HAADF
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.STEM3_GMode.HAADF";
				public static string ToString() { return AsString; }

				public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.STEM3_GMode.HAADF.Offset"; public static string ToString() { return AsString; } }
					public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.STEM3_GMode.HAADF.Gain"; public static string ToString() { return AsString; } }

				}
				/// <summary>
				/// AnnularCustom1 through AnnularCustom4 are four parallel groups whose strings
				/// differ only in the trailing digit of the segment name, for example
				/// AnnularCustom1.Gain against AnnularCustom4.Gain.
				/// </summary>
				public static class AnnularCustom1
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.STEM3_GMode.AnnularCustom1";
				public static string ToString() { return AsString; }

				public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.STEM3_GMode.AnnularCustom1.Offset"; public static string ToString() { return AsString; } }
					public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.STEM3_GMode.AnnularCustom1.Gain"; public static string ToString() { return AsString; } }

				}
				public static class AnnularCustom2
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.STEM3_GMode.AnnularCustom2";
				public static string ToString() { return AsString; }

				public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.STEM3_GMode.AnnularCustom2.Offset"; public static string ToString() { return AsString; } }
					public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.STEM3_GMode.AnnularCustom2.Gain"; public static string ToString() { return AsString; } }

				}
				public static class AnnularCustom3
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.STEM3_GMode.AnnularCustom3";
				public static string ToString() { return AsString; }

				public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.STEM3_GMode.AnnularCustom3.Offset"; public static string ToString() { return AsString; } }
					public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.STEM3_GMode.AnnularCustom3.Gain"; public static string ToString() { return AsString; } }

				}
				/// <summary>
				/// When adding a fifth custom annular group, copy this block and change the digit
				/// in all three literals; leaving one unchanged would give two classes the same
				/// key.
				/// </summary>
				public static class AnnularCustom4
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.STEM3_GMode.AnnularCustom4";
				public static string ToString() { return AsString; }

				public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.STEM3_GMode.AnnularCustom4.Offset"; public static string ToString() { return AsString; } }
					public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.STEM3_GMode.AnnularCustom4.Gain"; public static string ToString() { return AsString; } }

				}
				/// <summary>
				/// AngularCustom closes the Stem4InLens STEM3_GMode list; its keys share the
				/// segment name with Mode2.STEM3.AngularCustom below but stay distinct because the
				/// Stem4InLens and Mode2 path segments differ.
				/// </summary>
				public static class AngularCustom
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.STEM3_GMode.AngularCustom";
				public static string ToString() { return AsString; }

				public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.STEM3_GMode.AngularCustom.Offset"; public static string ToString() { return AsString; } }
					public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.STEM3_GMode.AngularCustom.Gain"; public static string ToString() { return AsString; } }
				}
			}
			/// <summary>
			/// TLD groups settings under five sub-keys (SE, BSE, Custom, DHV, CN), each with the
			/// same four leaves, unlike the two-leaf Offset and Gain groups elsewhere in the tree.
			/// </summary>
			public static class TLD
			{
			/// <summary>
			/// The TLD key is also the prefix of every key nested under it, so a prefix test
			/// against this string matches all twenty leaf keys of the five sub-groups as well as
			/// the sub-group keys themselves.
			/// </summary>
			public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.TLD";
			public static string ToString() { return AsString; }

			/// <summary>
			/// SE carries four settings; worked example: the key for its mirror setting is this
			/// class's string plus a dot plus Mirror, giving
			/// Instrument.Detectors.Presets.Electron.Stem4InLens.TLD.SE.Mirror.
			/// </summary>
			public static class SE
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.TLD.SE";
				public static string ToString() { return AsString; }

				/// <summary>
				/// Being const, these strings are copied into each calling assembly at compile
				/// time, so a changed value reaches callers only after they are rebuilt; they can
				/// also serve as switch case labels and attribute arguments.
				/// </summary>
				public static class Gain {public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.TLD.SE.Gain"; public static string ToString() { return AsString; } }
				public static class Offset {public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.TLD.SE.Offset"; public static string ToString() { return AsString; } }
				/// <summary>
				/// SuctionTube and Mirror appear only under the TLD sub-groups in this tree, so
				/// code walking other detectors should not expect these two leaves.
				/// </summary>
				public static class SuctionTube {public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.TLD.SE.SuctionTube"; public static string ToString() { return AsString; } }
				public static class Mirror {public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.TLD.SE.Mirror"; public static string ToString() { return AsString; } }
				}
			/// <summary>
			/// BSE mirrors SE exactly, with BSE in place of SE as the segment in each of its five
			/// strings.
			/// </summary>
			public static class BSE
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.TLD.BSE";
				public static string ToString() { return AsString; }

				public static class Gain {public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.TLD.BSE.Gain"; public static string ToString() { return AsString; } }
				public static class Offset {public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.TLD.BSE.Offset"; public static string ToString() { return AsString; } }
				public static class SuctionTube {public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.TLD.BSE.SuctionTube"; public static string ToString() { return AsString; } }
				public static class Mirror {public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.TLD.BSE.Mirror"; public static string ToString() { return AsString; } }
				}
			/// <summary>
			/// Custom is also the name of nested classes under Mode2.CBS and Mode2.ABS; C# scopes
			/// each nested class by its parent, so the names don't clash, and the literals differ
			/// in their parent segments.
			/// </summary>
			public static class Custom
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.TLD.Custom";
				public static string ToString() { return AsString; }

				public static class Gain {public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.TLD.Custom.Gain"; public static string ToString() { return AsString; } }
				public static class Offset {public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.TLD.Custom.Offset"; public static string ToString() { return AsString; } }
				public static class SuctionTube {public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.TLD.Custom.SuctionTube"; public static string ToString() { return AsString; } }
				public static class Mirror {public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.TLD.Custom.Mirror"; public static string ToString() { return AsString; } }
				}
			/// <summary>
			/// DHV follows the same four-leaf pattern as SE, BSE and Custom.
			/// </summary>
			public static class DHV
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.TLD.DHV";
				public static string ToString() { return AsString; }

				public static class Gain {public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.TLD.DHV.Gain"; public static string ToString() { return AsString; } }
				public static class Offset {public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.TLD.DHV.Offset"; public static string ToString() { return AsString; } }
				public static class SuctionTube {public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.TLD.DHV.SuctionTube"; public static string ToString() { return AsString; } }
				public static class Mirror {public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.TLD.DHV.Mirror"; public static string ToString() { return AsString; } }
				}
			/// <summary>
			/// CN is the last TLD sub-group; its four leaf keys complete the set of twenty TLD leaf
			/// strings.
			/// </summary>
			public static class CN
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.TLD.CN";
				public static string ToString() { return AsString; }

				public static class Gain {public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.TLD.CN.Gain"; public static string ToString() { return AsString; } }
				public static class Offset {public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.TLD.CN.Offset"; public static string ToString() { return AsString; } }
				public static class SuctionTube {public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.TLD.CN.SuctionTube"; public static string ToString() { return AsString; } }
				public static class Mirror {public const string AsString = @"Instrument.Detectors.Presets.Electron.Stem4InLens.TLD.CN.Mirror"; public static string ToString() { return AsString; } }
				}
			}
		}
		#region Mode2
		public static partial class Mode2
		{
		/// <summary>
		/// Unlike the Stem4InLens level, Mode2 declares its own key, which is the common prefix of
		/// every Mode2 key below.
		/// </summary>
		public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2";
		/// <summary>
		/// Mode2.ToString() returns this constant directly, so Mode2.ToString() and Mode2.AsString
		/// are interchangeable.
		/// </summary>
		public static string ToString() { return AsString; }

		/// <summary>
		/// InColumnBSD and MirrorDetector are the two Mode2 detectors with settings keyed directly
		/// beneath them rather than under a named segment.
		/// </summary>
		public static class InColumnBSD
			{
			public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.InColumnBSD";
			public static string ToString() { return AsString; }

			/// <summary>
			/// Gain is listed before Offset in this group, the reverse of the CBS and ABS groups
			/// below; lookups go by name, so the order does not matter.
			/// </summary>
			public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.InColumnBSD.Gain"; public static string ToString() { return AsString; } }
			public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.InColumnBSD.Offset"; public static string ToString() { return AsString; } }
			}
		/// <summary>
		/// MirrorDetector has only Gain and Offset, not the SuctionTube and Mirror leaves that the
		/// TLD groups carry.
		/// </summary>
		public static class MirrorDetector
			{
			public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.MirrorDetector";
			public static string ToString() { return AsString; }

			public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.MirrorDetector.Gain"; public static string ToString() { return AsString; } }
			public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.MirrorDetector.Offset"; public static string ToString() { return AsString; } }
			}
		/// <summary>
		/// CBS contains seven segment groups (ZContrast, Custom, Custom2, LowAngle, AnularB,
		/// AnularC, HighAngle), each with Offset and Gain, so it defines fourteen leaf keys in
		/// addition to the seven segment keys.
		/// </summary>
		public static class CBS
			{
			public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.CBS";
			public static string ToString() { return AsString; }

			/// <summary>
			/// ZContrast appears under both CBS and ABS; the full strings keep the CBS and ABS
			/// segment, so the two never compare equal.
			/// </summary>
			public static class ZContrast
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.CBS.ZContrast";
				public static string ToString() { return AsString; }

				/// <summary>
				/// Worked example: this leaf's key is the CBS ZContrast path with a dot and Offset
				/// appended, that is
				/// Instrument.Detectors.Presets.Electron.Mode2.CBS.ZContrast.Offset.
				/// </summary>
				public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.CBS.ZContrast.Offset"; public static string ToString() { return AsString; } }
				public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.CBS.ZContrast.Gain"; public static string ToString() { return AsString; } }
				}
			/// <summary>
			/// Custom and Custom2 are separate groups; since Custom is a prefix of Custom2 as text,
			/// a plain prefix test for the Custom key would also match Custom2 keys unless the
			/// trailing dot is included.
			/// </summary>
			public static class Custom
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.CBS.Custom";
				public static string ToString() { return AsString; }

				public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.CBS.Custom.Offset"; public static string ToString() { return AsString; } }
				public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.CBS.Custom.Gain"; public static string ToString() { return AsString; } }
				}
			public static class Custom2
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.CBS.Custom2";
				public static string ToString() { return AsString; }

				public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.CBS.Custom2.Offset"; public static string ToString() { return AsString; } }
				public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.CBS.Custom2.Gain"; public static string ToString() { return AsString; } }
				}
			/// <summary>
			/// LowAngle and HighAngle bracket the AnularB and AnularC groups in this list, and the
			/// same names recur under ABS with ABS as the parent segment.
			/// </summary>
			public static class LowAngle
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.CBS.LowAngle";
				public static string ToString() { return AsString; }

				public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.CBS.LowAngle.Offset"; public static string ToString() { return AsString; } }
				public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.CBS.LowAngle.Gain"; public static string ToString() { return AsString; } }
				}
			/// <summary>
			/// The segment is spelled AnularB in both the class name and the string, and code
			/// comparing against these keys has to use this exact spelling.
			/// </summary>
			public static class AnularB
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.CBS.AnularB";
				public static string ToString() { return AsString; }

				public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.CBS.AnularB.Offset"; public static string ToString() { return AsString; } }
				public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.CBS.AnularB.Gain"; public static string ToString() { return AsString; } }
				}
			public static class AnularC
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.CBS.AnularC";
				public static string ToString() { return AsString; }

				public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.CBS.AnularC.Offset"; public static string ToString() { return AsString; } }
				public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.CBS.AnularC.Gain"; public static string ToString() { return AsString; } }
				}
			public static class HighAngle
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.CBS.HighAngle";
				public static string ToString() { return AsString; }

				public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.CBS.HighAngle.Offset"; public static string ToString() { return AsString; } }
				public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.CBS.HighAngle.Gain"; public static string ToString() { return AsString; } }
				}
			}
		/// <summary>
		/// ABS has the same groups as CBS plus AnularA, giving eight segment groups and sixteen
		/// Offset and Gain leaf keys.
		/// </summary>
		public static class ABS
			{
			public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.ABS";
			public static string ToString() { return AsString; }

			/// <summary>
			/// Apart from the parent segment, the ABS.ZContrast strings match the CBS.ZContrast
			/// strings above, so swapping CBS for ABS in a key maps one detector's setting to the
			/// other's.
			/// </summary>
			public static class ZContrast
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.ABS.ZContrast";
				public static string ToString() { return AsString; }

				public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.ABS.ZContrast.Offset"; public static string ToString() { return AsString; } }
				public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.ABS.ZContrast.Gain"; public static string ToString() { return AsString; } }
				}
			public static class Custom
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.ABS.Custom";
				public static string ToString() { return AsString; }

				public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.ABS.Custom.Offset"; public static string ToString() { return AsString; } }
				public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.ABS.Custom.Gain"; public static string ToString() { return AsString; } }
				}
			public static class Custom2
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.ABS.Custom2";
				public static string ToString() { return AsString; }

				public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.ABS.Custom2.Offset"; public static string ToString() { return AsString; } }
				public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.ABS.Custom2.Gain"; public static string ToString() { return AsString; } }
				}
			public static class LowAngle
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.ABS.LowAngle";
				public static string ToString() { return AsString; }

				public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.ABS.LowAngle.Offset"; public static string ToString() { return AsString; } }
				public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.ABS.LowAngle.Gain"; public static string ToString() { return AsString; } }
				}
			/// <summary>
			/// AnularA exists under ABS only; a caller that maps CBS keys onto ABS keys by swapping
			/// the segment will never produce this key.
			/// </summary>
			public static class AnularA
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.ABS.AnularA";
				public static string ToString() { return AsString; }

				public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.ABS.AnularA.Offset"; public static string ToString() { return AsString; } }
				public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.ABS.AnularA.Gain"; public static string ToString() { return AsString; } }
				}
			public static class AnularB
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.ABS.AnularB";
				public static string ToString() { return AsString; }

				public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.ABS.AnularB.Offset"; public static string ToString() { return AsString; } }
				public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.ABS.AnularB.Gain"; public static string ToString() { return AsString; } }
				}
			public static class AnularC
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.ABS.AnularC";
				public static string ToString() { return AsString; }

				public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.ABS.AnularC.Offset"; public static string ToString() { return AsString; } }
				public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.ABS.AnularC.Gain"; public static string ToString() { return AsString; } }
				}
			/// <summary>
			/// HighAngle is the last ABS group; its two leaf keys end the ABS section.
			/// </summary>
			public static class HighAngle
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.ABS.HighAngle";
				public static string ToString() { return AsString; }

				public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.ABS.HighAngle.Offset"; public static string ToString() { return AsString; } }
				public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.ABS.HighAngle.Gain"; public static string ToString() { return AsString; } }
				}
			}
		/// <summary>
		/// Mode2.STEM3 holds four segment groups (BrightField, DarkField, Angular, AngularCustom),
		/// each with Offset and Gain.
		/// </summary>
		public static class STEM3
			{
			public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3";
			public static string ToString() { return AsString; }

			/// <summary>
			/// BrightField also appears under Mode2.STEM3_GMode; the STEM3 and STEM3_GMode segments
			/// keep the keys apart.
			/// </summary>
			public static class BrightField
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3.BrightField";
				public static string ToString() { return AsString; }

				public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3.BrightField.Offset"; public static string ToString() { return AsString; } }
				public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3.BrightField.Gain"; public static string ToString() { return AsString; } }
				}
			public static class DarkField
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3.DarkField";
				public static string ToString() { return AsString; }

				public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3.DarkField.Offset"; public static string ToString() { return AsString; } }
				public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3.DarkField.Gain"; public static string ToString() { return AsString; } }
				}
			/// <summary>
			/// Angular and AngularCustom are separate groups, and as text the Angular key is a
			/// prefix of the AngularCustom key, so prefix matching needs the trailing dot to tell
			/// them apart.
			/// </summary>
			public static class Angular
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3.Angular";
				public static string ToString() { return AsString; }

				public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3.Angular.Offset"; public static string ToString() { return AsString; } }
				public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3.Angular.Gain"; public static string ToString() { return AsString; } }
				}
			public static class AngularCustom
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3.AngularCustom";
				public static string ToString() { return AsString; }

				public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3.AngularCustom.Offset"; public static string ToString() { return AsString; } }
				public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3.AngularCustom.Gain"; public static string ToString() { return AsString; } }
				}
			}
		public static partial class STEM3_GMode
			{
			/// <summary>
			/// This STEM3_GMode key lives under Mode2, while the STEM3_GMode earlier in the tree
			/// lives under Stem4InLens; the two classes are unrelated types whose strings differ in
			/// that segment.
			/// </summary>
			public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3_GMode";
			public static string ToString() { return AsString; }

			/// <summary>
			/// The BrightField group here pairs with DarkField1 to DarkField4, HAADF and the
			/// AnnularCustom groups, the same segment names used under Stem4InLens.STEM3_GMode.
			/// </summary>
			public static class BrightField
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3_GMode.BrightField";
				public static string ToString() { return AsString; }

				public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3_GMode.BrightField.Offset"; public static string ToString() { return AsString; } }
				public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3_GMode.BrightField.Gain"; public static string ToString() { return AsString; } }
				}
			/// <summary>
			/// DarkField1 through DarkField4 differ only in the trailing digit of their segment
			/// name, so each of the three strings in a copied block must have its digit changed.
			/// </summary>
			public static class DarkField1
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3_GMode.DarkField1";
				public static string ToString() { return AsString; }

				public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3_GMode.DarkField1.Offset"; public static string ToString() { return AsString; } }
				public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3_GMode.DarkField1.Gain"; public static string ToString() { return AsString; } }
				}
			public static class DarkField2
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3_GMode.DarkField2";
				public static string ToString() { return AsString; }

				public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3_GMode.DarkField2.Offset"; public static string ToString() { return AsString; } }
				public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3_GMode.DarkField2.Gain"; public static string ToString() { return AsString; } }
				}
			public static class DarkField3
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3_GMode.DarkField3";
				public static string ToString() { return AsString; }

				public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3_GMode.DarkField3.Offset"; public static string ToString() { return AsString; } }
				public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3_GMode.DarkField3.Gain"; public static string ToString() { return AsString; } }
				}
			public static class DarkField4
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3_GMode.DarkField4";
				public static string ToString() { return AsString; }

				public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3_GMode.DarkField4.Offset"; public static string ToString() { return AsString; } }
				public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3_GMode.DarkField4.Gain"; public static string ToString() { return AsString; } }
				}
			/// <summary>
			/// HAADF here has its own Offset and Gain keys, distinct from the Stem4InLens HAADF
			/// keys by the Mode2 segment.
			/// </summary>
			public static class HAADF
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3_GMode.HAADF";
				public static string ToString() { return AsString; }

				public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3_GMode.HAADF.Offset"; public static string ToString() { return AsString; } }
				public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3_GMode.HAADF.Gain"; public static string ToString() { return AsString; } }
				}
			/// <summary>
			/// AnnularCustom1 and AnnularCustom2 each declare Offset and Gain in one block with no
			/// partial modifier, so all their members are written here.
			/// </summary>
			public static class AnnularCustom1
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3_GMode.AnnularCustom1";
				public static string ToString() { return AsString; }

				public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3_GMode.AnnularCustom1.Offset"; public static string ToString() { return AsString; } }
				public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3_GMode.AnnularCustom1.Gain"; public static string ToString() { return AsString; } }
				}
			public static class AnnularCustom2
				{
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3_GMode.AnnularCustom2";
				public static string ToString() { return AsString; }

				public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3_GMode.AnnularCustom2.Offset"; public static string ToString() { return AsString; } }
				public static class Gain { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3_GMode.AnnularCustom2.Gain"; public static string ToString() { return AsString; } }
				}
			public static partial class AnnularCustom3
				{
				/// <summary>
				/// AnnularCustom3 is declared partial, so any member added to it in this block must
				/// use a name not already declared in another declaration of the same class, or
				/// compilation fails.
				/// </summary>
				public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3_GMode.AnnularCustom3";
				public static string ToString() { return AsString; }

				/// <summary>
				/// The Offset key follows the same rule as every other leaf: the segment key plus a
				/// dot plus Offset, here ending in AnnularCustom3.Offset.
				/// </summary>
				public static class Offset { public const string AsString = @"Instrument.Detectors.Presets.Electron.Mode2.STEM3_GMode.AnnularCustom3.Offset"; public static string ToString() { return AsString; } }
				}
			}
		}
		#endregion
	}
	#endregion
}
}
}
}
