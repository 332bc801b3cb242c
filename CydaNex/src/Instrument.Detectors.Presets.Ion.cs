/*
 * Gives callers a nested static-class path, such as Presets.Ion.TLD.SE.RTM.Gain, that resolves to
 * a dotted string key. Every class below that declares AsString pairs that const with a
 * parameterless static ToString() returning the same text. That text spells the class's own
 * nesting path from Instrument, without the CydaNex namespace. The classes hold no other state and
 * no member calls another, so there is no call order to respect. Each key is a hand-written
 * literal, so moving or renaming a class leaves its string unchanged until someone edits it to
 * match.
 */
using System;

namespace CydaNex
{
	public static partial class Instrument
	{
		public static partial class Detectors
		{
			public static partial class Presets
			{
				public static partial class Ion
				{
					public static partial class ICE
					{
						public static partial class SI
						{
							public static partial class RTM
							{
								public static partial class Offset
								{
									/// <summary>
									/// Because it is static, this method is reached only through
									/// the type name, as Presets.Ion.ICE.SI.RTM.Offset.ToString(),
									/// and it does not override object.ToString. It returns this
									/// Offset class's AsString constant as is.
									/// </summary>
									public static string ToString() { return AsString; }
								}
								/// <summary>
								/// Grid, Converter and Scintillator join Offset in the ICE.SI.RTM
								/// group. Unlike Offset they are not partial, so each is fully
								/// declared right here. Their keys share the prefix
								/// Instrument.Detectors.Presets.Ion.ICE.SI.RTM and add the leaf
								/// name, giving eight segments in all.
								/// </summary>
								public static class Grid
								{
									/// <summary>
									/// Because this is a const, the compiler copies its value into
									/// every assembly that reads Grid.AsString. Editing the text
									/// here only reaches those callers after they are rebuilt. The
									/// value must keep matching the nesting path, and only a manual
									/// edit keeps it in step.
									/// </summary>
									public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.SI.RTM.Grid";
									/// <summary>
									/// Reading the key through this method makes the caller get it
									/// from this assembly at run time, so an edited string reaches
									/// the caller without recompiling it. The field and the method
									/// always yield identical text.
									/// </summary>
									public static string ToString() { return AsString; }
								}
								/// <summary>
								/// Converter's key differs from Grid's only in the last segment.
								/// That is how sibling leaves stay distinct even though names like
								/// Offset, Gain and Grid recur across many branches.
								/// </summary>
								public static class Converter
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.SI.RTM.Converter";
									public static string ToString() { return AsString; }
								}
								/// <summary>
								/// The key is the type path with the namespace dropped:
								/// Presets.Ion.ICE.SI.RTM.Scintillator maps to
								/// Instrument.Detectors.Presets.Ion.ICE.SI.RTM.Scintillator.
								/// </summary>
								public static class Scintillator
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.SI.RTM.Scintillator";
									public static string ToString() { return AsString; }
								}
							}
						}
						/// <summary>
						/// Custom sits beside SI under Ion.ICE and holds an SEQ group and an RTM
						/// group. Each group carries the same five leaves: Gain, Offset, Grid,
						/// Converter and Scintillator. Custom has its own key too, so a caller can
						/// name the whole group as well as any one setting inside it.
						/// </summary>
						public static class Custom
						{
							/// <summary>
							/// The key has six segments: Instrument, Detectors, Presets, Ion, ICE
							/// and Custom. A parent key is a plain prefix of its children's keys,
							/// so Custom.SEQ.Gain's string is this one followed by .SEQ.Gain.
							/// </summary>
							public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.Custom";
							public static string ToString() { return AsString; }
							/// <summary>
							/// SEQ and the RTM group that follows have identical leaf sets and
							/// differ only in the segment after Custom. So Custom.SEQ.Offset and
							/// Custom.RTM.Offset map to two distinct strings.
							/// </summary>
							public static class SEQ
							{
								public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.Custom.SEQ";
								public static string ToString() { return AsString; }
								/// <summary>
								/// Gain is a leaf: it has no nested classes and only restates its
								/// own path. Its key has eight segments, ending in Custom.SEQ.Gain.
								/// </summary>
								public static class Gain
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.Custom.SEQ.Gain";
									public static string ToString() { return AsString; }
								}
								/// <summary>
								/// The key ends in .SEQ.Offset. The same leaf name under RTM
								/// further down produces .RTM.Offset, so comparing whole keys never
								/// confuses the two.
								/// </summary>
								public static class Offset
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.Custom.SEQ.Offset";
									public static string ToString() { return AsString; }
								}
								public static class Grid
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.Custom.SEQ.Grid";
									public static string ToString() { return AsString; }
								}
								/// <summary>
								/// Converter and Scintillator under Custom.SEQ follow the same
								/// one-constant, one-method form as the leaves before them; nothing
								/// else is declared in either class.
								/// </summary>
								public static class Converter
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.Custom.SEQ.Converter";
									public static string ToString() { return AsString; }
								}
								public static class Scintillator
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.Custom.SEQ.Scintillator";
									public static string ToString() { return AsString; }
								}
							}
							/// <summary>
							/// RTM under Custom mirrors SEQ leaf for leaf. Because every key is a
							/// literal, adding a leaf to one group adds nothing to the other; each
							/// new class needs its own hand-written string.
							/// </summary>
							public static class RTM
							{
								public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.Custom.RTM";
								public static string ToString() { return AsString; }
								/// <summary>
								/// Gain under Custom.RTM resolves to
								/// Instrument.Detectors.Presets.Ion.ICE.Custom.RTM.Gain, which has
								/// eight segments, the same depth as its SEQ counterpart.
								/// </summary>
								public static class Gain
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.Custom.RTM.Gain";
									public static string ToString() { return AsString; }
								}
								public static class Offset
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.Custom.RTM.Offset";
									public static string ToString() { return AsString; }
								}
								public static class Grid
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.Custom.RTM.Grid";
									public static string ToString() { return AsString; }
								}
								public static class Converter
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.Custom.RTM.Converter";
									public static string ToString() { return AsString; }
								}
								/// <summary>
								/// Scintillator is the last leaf of the Ion.ICE.Custom branch. The
								/// Ion.ICE.SI.RTM group above ends with a leaf of the same name,
								/// and the SI versus Custom segment keeps their keys apart.
								/// </summary>
								public static class Scintillator
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.ICE.Custom.RTM.Scintillator";
									public static string ToString() { return AsString; }
								}
							}
						}
					}
					/// <summary>
					/// Mode2 groups two branches, ICE and TLD, under one extra path segment. Every
					/// key below it carries Mode2 right after Ion, which separates these keys from
					/// the same-shaped Ion.ICE and Ion.TLD keys.
					/// </summary>
					public static class Mode2
					{
						public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2";
						public static string ToString() { return AsString; }
						/// <summary>
						/// ICE under Mode2 has three sub-branches: SE, SI and Custom. Each holds an
						/// SEQ group and an RTM group with the Gain, Offset, Grid, Converter and
						/// Scintillator leaves.
						/// </summary>
						public static class ICE
						{
							public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE";
							public static string ToString() { return AsString; }
							/// <summary>
							/// Within Mode2.ICE, SE alone has a leaf of its own,
							/// ChokeHVandCurrents, placed beside its SEQ and RTM groups rather than
							/// inside either one.
							/// </summary>
							public static class SE
							{
								public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.SE";
								public static string ToString() { return AsString; }
								public static class SEQ
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.SE.SEQ";
									public static string ToString() { return AsString; }
									/// <summary>
									/// This key has nine segments: Instrument, Detectors, Presets,
									/// Ion, Mode2, ICE, SE, SEQ, Gain. Nine is the greatest depth
									/// of any key declared in this file, and the other Mode2 leaves
									/// and the Mode4 leaves reach it too.
									/// </summary>
									public static class Gain
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.SE.SEQ.Gain";
										public static string ToString() { return AsString; }
									}
									public static class Offset
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.SE.SEQ.Offset";
										public static string ToString() { return AsString; }
									}
									public static class Grid
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.SE.SEQ.Grid";
										public static string ToString() { return AsString; }
									}
									public static class Converter
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.SE.SEQ.Converter";
										public static string ToString() { return AsString; }
									}
									public static class Scintillator
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.SE.SEQ.Scintillator";
										public static string ToString() { return AsString; }
									}
								}
								/// <summary>
								/// RTM under Mode2.ICE.SE has the same five leaves as the SEQ group
								/// before it. A key such as
								/// Instrument.Detectors.Presets.Ion.Mode2.ICE.SE.RTM.Grid differs
								/// from its SEQ twin in one segment only.
								/// </summary>
								public static class RTM
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.SE.RTM";
									public static string ToString() { return AsString; }
									public static class Gain
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.SE.RTM.Gain";
										public static string ToString() { return AsString; }
									}
									public static class Offset
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.SE.RTM.Offset";
										public static string ToString() { return AsString; }
									}
									public static class Grid
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.SE.RTM.Grid";
										public static string ToString() { return AsString; }
									}
									public static class Converter
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.SE.RTM.Converter";
										public static string ToString() { return AsString; }
									}
									public static class Scintillator
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.SE.RTM.Scintillator";
										public static string ToString() { return AsString; }
									}
								}
								/// <summary>
								/// ChokeHVandCurrents hangs directly off SE, so its key has eight
								/// segments, one fewer than the SEQ and RTM leaves beside it:
								/// Instrument.Detectors.Presets.Ion.Mode2.ICE.SE.ChokeHVandCurrents.
								/// </summary>
								public static class ChokeHVandCurrents
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.SE.ChokeHVandCurrents";
									public static string ToString() { return AsString; }
								}
							}
							/// <summary>
							/// SI under Mode2.ICE is declared in full here. It has the shape of the
							/// SE branch without ChokeHVandCurrents: an SEQ group and an RTM group
							/// with five leaves each.
							/// </summary>
							public static class SI
							{
								public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.SI";
								public static string ToString() { return AsString; }
								public static class SEQ
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.SI.SEQ";
									public static string ToString() { return AsString; }
									public static class Gain
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.SI.SEQ.Gain";
										public static string ToString() { return AsString; }
									}
									public static class Offset
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.SI.SEQ.Offset";
										public static string ToString() { return AsString; }
									}
									public static class Grid
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.SI.SEQ.Grid";
										public static string ToString() { return AsString; }
									}
									public static class Converter
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.SI.SEQ.Converter";
										public static string ToString() { return AsString; }
									}
									public static class Scintillator
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.SI.SEQ.Scintillator";
										public static string ToString() { return AsString; }
									}
								}
								/// <summary>
								/// RTM under Mode2.ICE.SI resolves to
								/// Instrument.Detectors.Presets.Ion.Mode2.ICE.SI.RTM. This is also
								/// the prefix its five leaves extend.
								/// </summary>
								public static class RTM
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.SI.RTM";
									public static string ToString() { return AsString; }
									public static class Gain
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.SI.RTM.Gain";
										public static string ToString() { return AsString; }
									}
									public static class Offset
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.SI.RTM.Offset";
										public static string ToString() { return AsString; }
									}
									public static class Grid
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.SI.RTM.Grid";
										public static string ToString() { return AsString; }
									}
									public static class Converter
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.SI.RTM.Converter";
										public static string ToString() { return AsString; }
									}
									public static class Scintillator
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.SI.RTM.Scintillator";
										public static string ToString() { return AsString; }
									}
								}
							}
							/// <summary>
							/// Custom under Mode2.ICE parallels Ion.ICE.Custom exactly. Matching
							/// keys differ only by the Mode2 segment:
							/// Instrument.Detectors.Presets.Ion.ICE.Custom.RTM.Grid versus
							/// Instrument.Detectors.Presets.Ion.Mode2.ICE.Custom.RTM.Grid.
							/// </summary>
							public static class Custom
							{
								public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.Custom";
								public static string ToString() { return AsString; }
								public static class SEQ
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.Custom.SEQ";
									public static string ToString() { return AsString; }
									public static class Gain
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.Custom.SEQ.Gain";
										public static string ToString() { return AsString; }
									}
									public static class Offset
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.Custom.SEQ.Offset";
										public static string ToString() { return AsString; }
									}
									public static class Grid
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.Custom.SEQ.Grid";
										public static string ToString() { return AsString; }
									}
									public static class Converter
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.Custom.SEQ.Converter";
										public static string ToString() { return AsString; }
									}
									public static class Scintillator
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.Custom.SEQ.Scintillator";
										public static string ToString() { return AsString; }
									}
								}
								/// <summary>
								/// The RTM group under Mode2.ICE.Custom closes the ICE side of
								/// Mode2. After it, the file moves on to Mode2's TLD branch.
								/// </summary>
								public static class RTM
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.Custom.RTM";
									public static string ToString() { return AsString; }
									public static class Gain
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.Custom.RTM.Gain";
										public static string ToString() { return AsString; }
									}
									public static class Offset
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.Custom.RTM.Offset";
										public static string ToString() { return AsString; }
									}
									public static class Grid
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.Custom.RTM.Grid";
										public static string ToString() { return AsString; }
									}
									public static class Converter
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.Custom.RTM.Converter";
										public static string ToString() { return AsString; }
									}
									public static class Scintillator
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.ICE.Custom.RTM.Scintillator";
										public static string ToString() { return AsString; }
									}
								}
							}
						}
						/// <summary>
						/// Each TLD group in this file has four leaves: Gain, Offset, SuctionTube
						/// and Mirror. These replace the Grid, Converter and Scintillator trio used
						/// under ICE. The same shape recurs under Mode2, under Mode4 and directly
						/// under Ion.
						/// </summary>
						public static class TLD
						{
							public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.TLD";
							public static string ToString() { return AsString; }
							/// <summary>
							/// SE under Mode2.TLD holds only SEQ and RTM. Unlike Mode2.ICE.SE, it
							/// has no leaf of its own beside them.
							/// </summary>
							public static class SE
							{
								public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.TLD.SE";
								public static string ToString() { return AsString; }
								public static class SEQ
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.TLD.SE.SEQ";
									public static string ToString() { return AsString; }
									public static class Gain
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.TLD.SE.SEQ.Gain";
										public static string ToString() { return AsString; }
									}
									public static class Offset
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.TLD.SE.SEQ.Offset";
										public static string ToString() { return AsString; }
									}
									/// <summary>
									/// SuctionTube appears only in TLD groups. Its key, for example
									/// Instrument.Detectors.Presets.Ion.Mode2.TLD.SE.SEQ.SuctionTube,
									/// has nine segments like every other leaf under Mode2.
									/// </summary>
									public static class SuctionTube
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.TLD.SE.SEQ.SuctionTube";
										public static string ToString() { return AsString; }
									}
									public static class Mirror
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.TLD.SE.SEQ.Mirror";
										public static string ToString() { return AsString; }
									}
								}
								/// <summary>
								/// RTM under Mode2.TLD.SE repeats the four TLD leaves. Its Mirror
								/// key ends in SE.RTM.Mirror, while the SEQ one ends in
								/// SE.SEQ.Mirror.
								/// </summary>
								public static class RTM
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.TLD.SE.RTM";
									public static string ToString() { return AsString; }
									public static class Gain
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.TLD.SE.RTM.Gain";
										public static string ToString() { return AsString; }
									}
									public static class Offset
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.TLD.SE.RTM.Offset";
										public static string ToString() { return AsString; }
									}
									public static class SuctionTube
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.TLD.SE.RTM.SuctionTube";
										public static string ToString() { return AsString; }
									}
									public static class Mirror
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.TLD.SE.RTM.Mirror";
										public static string ToString() { return AsString; }
									}
								}
							}
							/// <summary>
							/// Custom under Mode2.TLD has the same two groups and four leaves as
							/// SE. The keys differ only in the Custom versus SE segment.
							/// </summary>
							public static class Custom
							{
								public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.TLD.Custom";
								public static string ToString() { return AsString; }
								public static class SEQ
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.TLD.Custom.SEQ";
									public static string ToString() { return AsString; }
									public static class Gain
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.TLD.Custom.SEQ.Gain";
										public static string ToString() { return AsString; }
									}
									public static class Offset
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.TLD.Custom.SEQ.Offset";
										public static string ToString() { return AsString; }
									}
									public static class SuctionTube
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.TLD.Custom.SEQ.SuctionTube";
										public static string ToString() { return AsString; }
									}
									public static class Mirror
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.TLD.Custom.SEQ.Mirror";
										public static string ToString() { return AsString; }
									}
								}
								/// <summary>
								/// RTM under Mode2.TLD.Custom completes the Mode2 branch. Its key
								/// is Instrument.Detectors.Presets.Ion.Mode2.TLD.Custom.RTM.
								/// </summary>
								public static class RTM
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.TLD.Custom.RTM";
									public static string ToString() { return AsString; }
									public static class Gain
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.TLD.Custom.RTM.Gain";
										public static string ToString() { return AsString; }
									}
									public static class Offset
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.TLD.Custom.RTM.Offset";
										public static string ToString() { return AsString; }
									}
									public static class SuctionTube
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.TLD.Custom.RTM.SuctionTube";
										public static string ToString() { return AsString; }
									}
									public static class Mirror
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode2.TLD.Custom.RTM.Mirror";
										public static string ToString() { return AsString; }
									}
								}
							}
						}
					}
					/// <summary>
					/// PMT has no SE or Custom level: its SEQ and RTM groups sit directly under it,
					/// each with just Offset and Gain. Its leaf keys therefore have seven segments,
					/// as in Instrument.Detectors.Presets.Ion.PMT.RTM.Gain.
					/// </summary>
					public static class PMT
					{
						public const string AsString = "Instrument.Detectors.Presets.Ion.PMT";
						public static string ToString() { return AsString; }
						public static class SEQ
						{
							public const string AsString = "Instrument.Detectors.Presets.Ion.PMT.SEQ";
							public static string ToString() { return AsString; }
							/// <summary>
							/// Here Offset is declared before Gain, the reverse of most groups.
							/// Order has no effect, because each key is a separate constant and
							/// nothing iterates over the classes.
							/// </summary>
							public static class Offset
							{
								public const string AsString = "Instrument.Detectors.Presets.Ion.PMT.SEQ.Offset";
								public static string ToString() { return AsString; }
							}
							public static class Gain
							{
								public const string AsString = "Instrument.Detectors.Presets.Ion.PMT.SEQ.Gain";
								public static string ToString() { return AsString; }
							}
						}
						/// <summary>
						/// RTM under PMT resolves to Instrument.Detectors.Presets.Ion.PMT.RTM,
						/// which is six segments. Both of its leaves add exactly one more.
						/// </summary>
						public static class RTM
						{
							public const string AsString = "Instrument.Detectors.Presets.Ion.PMT.RTM";
							public static string ToString() { return AsString; }
							public static class Offset
							{
								public const string AsString = "Instrument.Detectors.Presets.Ion.PMT.RTM.Offset";
								public static string ToString() { return AsString; }
							}
							public static class Gain
							{
								public const string AsString = "Instrument.Detectors.Presets.Ion.PMT.RTM.Gain";
								public static string ToString() { return AsString; }
							}
						}
					}
					/// <summary>
					/// SICD adds a SCINT level between itself and its SEQ and RTM groups, each of
					/// which holds only Gain and Offset. A leaf key such as
					/// Instrument.Detectors.Presets.Ion.SICD.SCINT.SEQ.Offset has eight segments.
					/// </summary>
					public static class SICD
					{
						public const string AsString = "Instrument.Detectors.Presets.Ion.SICD";
						public static string ToString() { return AsString; }
						public static class SCINT
						{
							public const string AsString = "Instrument.Detectors.Presets.Ion.SICD.SCINT";
							public static string ToString() { return AsString; }
							public static class SEQ
							{
								public const string AsString = "Instrument.Detectors.Presets.Ion.SICD.SCINT.SEQ";
								public static string ToString() { return AsString; }
								public static class Gain
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.SICD.SCINT.SEQ.Gain";
									public static string ToString() { return AsString; }
								}
								public static class Offset
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.SICD.SCINT.SEQ.Offset";
									public static string ToString() { return AsString; }
								}
							}
							/// <summary>
							/// RTM under SICD.SCINT mirrors the SEQ group before it, and its two
							/// leaf keys end in SCINT.RTM.Gain and SCINT.RTM.Offset.
							/// </summary>
							public static class RTM
							{
								public const string AsString = "Instrument.Detectors.Presets.Ion.SICD.SCINT.RTM";
								public static string ToString() { return AsString; }
								public static class Gain
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.SICD.SCINT.RTM.Gain";
									public static string ToString() { return AsString; }
								}
								public static class Offset
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.SICD.SCINT.RTM.Offset";
									public static string ToString() { return AsString; }
								}
							}
						}
					}
					/// <summary>
					/// Mode4 contains only a TLD branch, shaped exactly like Mode2.TLD with its SE
					/// and Custom groups. So each Mode4 key equals the matching Mode2 key with
					/// Mode2 replaced by Mode4.
					/// </summary>
					public static class Mode4
					{
						public const string AsString = "Instrument.Detectors.Presets.Ion.Mode4";
						public static string ToString() { return AsString; }
						public static class TLD
						{
							public const string AsString = "Instrument.Detectors.Presets.Ion.Mode4.TLD";
							public static string ToString() { return AsString; }
							/// <summary>
							/// SE under Mode4.TLD gives keys such as
							/// Instrument.Detectors.Presets.Ion.Mode4.TLD.SE.SEQ.Gain, which has
							/// nine segments.
							/// </summary>
							public static class SE
							{
								public const string AsString = "Instrument.Detectors.Presets.Ion.Mode4.TLD.SE";
								public static string ToString() { return AsString; }
								public static class SEQ
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.Mode4.TLD.SE.SEQ";
									public static string ToString() { return AsString; }
									public static class Gain
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode4.TLD.SE.SEQ.Gain";
										public static string ToString() { return AsString; }
									}
									public static class Offset
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode4.TLD.SE.SEQ.Offset";
										public static string ToString() { return AsString; }
									}
									public static class SuctionTube
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode4.TLD.SE.SEQ.SuctionTube";
										public static string ToString() { return AsString; }
									}
									public static class Mirror
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode4.TLD.SE.SEQ.Mirror";
										public static string ToString() { return AsString; }
									}
								}
								public static class RTM
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.Mode4.TLD.SE.RTM";
									public static string ToString() { return AsString; }
									public static class Gain
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode4.TLD.SE.RTM.Gain";
										public static string ToString() { return AsString; }
									}
									public static class Offset
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode4.TLD.SE.RTM.Offset";
										public static string ToString() { return AsString; }
									}
									public static class SuctionTube
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode4.TLD.SE.RTM.SuctionTube";
										public static string ToString() { return AsString; }
									}
									public static class Mirror
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode4.TLD.SE.RTM.Mirror";
										public static string ToString() { return AsString; }
									}
								}
							}
							/// <summary>
							/// Custom under Mode4.TLD repeats the SEQ and RTM groups with Gain,
							/// Offset, SuctionTube and Mirror. Each string is written out in full,
							/// so none is derived from its Mode2 twin.
							/// </summary>
							public static class Custom
							{
								public const string AsString = "Instrument.Detectors.Presets.Ion.Mode4.TLD.Custom";
								public static string ToString() { return AsString; }
								public static class SEQ
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.Mode4.TLD.Custom.SEQ";
									public static string ToString() { return AsString; }
									public static class Gain
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode4.TLD.Custom.SEQ.Gain";
										public static string ToString() { return AsString; }
									}
									public static class Offset
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode4.TLD.Custom.SEQ.Offset";
										public static string ToString() { return AsString; }
									}
									public static class SuctionTube
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode4.TLD.Custom.SEQ.SuctionTube";
										public static string ToString() { return AsString; }
									}
									public static class Mirror
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode4.TLD.Custom.SEQ.Mirror";
										public static string ToString() { return AsString; }
									}
								}
								/// <summary>
								/// RTM under Mode4.TLD.Custom ends the Mode4 branch, and its key is
								/// Instrument.Detectors.Presets.Ion.Mode4.TLD.Custom.RTM.
								/// </summary>
								public static class RTM
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.Mode4.TLD.Custom.RTM";
									public static string ToString() { return AsString; }
									public static class Gain
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode4.TLD.Custom.RTM.Gain";
										public static string ToString() { return AsString; }
									}
									public static class Offset
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode4.TLD.Custom.RTM.Offset";
										public static string ToString() { return AsString; }
									}
									public static class SuctionTube
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode4.TLD.Custom.RTM.SuctionTube";
										public static string ToString() { return AsString; }
									}
									public static class Mirror
									{
										public const string AsString = "Instrument.Detectors.Presets.Ion.Mode4.TLD.Custom.RTM.Mirror";
										public static string ToString() { return AsString; }
									}
								}
							}
						}
					}
					/// <summary>
					/// TLD directly under Ion has the same SE and Custom shape as the Mode2 and
					/// Mode4 TLD branches, with no mode segment. Its leaves have eight segments, as
					/// in Instrument.Detectors.Presets.Ion.TLD.SE.RTM.Mirror.
					/// </summary>
					public static class TLD
					{
						public const string AsString = "Instrument.Detectors.Presets.Ion.TLD";
						public static string ToString() { return AsString; }
						public static class SE
						{
							public const string AsString = "Instrument.Detectors.Presets.Ion.TLD.SE";
							public static string ToString() { return AsString; }
							public static class SEQ
							{
								public const string AsString = "Instrument.Detectors.Presets.Ion.TLD.SE.SEQ";
								public static string ToString() { return AsString; }
								public static class Gain
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.TLD.SE.SEQ.Gain";
									public static string ToString() { return AsString; }
								}
								public static class Offset
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.TLD.SE.SEQ.Offset";
									public static string ToString() { return AsString; }
								}
								public static class SuctionTube
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.TLD.SE.SEQ.SuctionTube";
									public static string ToString() { return AsString; }
								}
								public static class Mirror
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.TLD.SE.SEQ.Mirror";
									public static string ToString() { return AsString; }
								}
							}
							/// <summary>
							/// RTM under Ion.TLD.SE lists the four TLD leaves in the same order as
							/// its SEQ sibling. Order still carries no meaning, since each key
							/// stands alone.
							/// </summary>
							public static class RTM
							{
								public const string AsString = "Instrument.Detectors.Presets.Ion.TLD.SE.RTM";
								public static string ToString() { return AsString; }
								public static class Gain
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.TLD.SE.RTM.Gain";
									public static string ToString() { return AsString; }
								}
								public static class Offset
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.TLD.SE.RTM.Offset";
									public static string ToString() { return AsString; }
								}
								public static class SuctionTube
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.TLD.SE.RTM.SuctionTube";
									public static string ToString() { return AsString; }
								}
								public static class Mirror
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.TLD.SE.RTM.Mirror";
									public static string ToString() { return AsString; }
								}
							}
						}
						/// <summary>
						/// Custom under Ion.TLD is the last preset branch. Its keys begin with
						/// Instrument.Detectors.Presets.Ion.TLD.Custom, followed by SEQ or RTM and
						/// a leaf name.
						/// </summary>
						public static class Custom
						{
							public const string AsString = "Instrument.Detectors.Presets.Ion.TLD.Custom";
							public static string ToString() { return AsString; }
							public static class SEQ
							{
								public const string AsString = "Instrument.Detectors.Presets.Ion.TLD.Custom.SEQ";
								public static string ToString() { return AsString; }
								public static class Gain
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.TLD.Custom.SEQ.Gain";
									public static string ToString() { return AsString; }
								}
								public static class Offset
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.TLD.Custom.SEQ.Offset";
									public static string ToString() { return AsString; }
								}
								public static class SuctionTube
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.TLD.Custom.SEQ.SuctionTube";
									public static string ToString() { return AsString; }
								}
								public static class Mirror
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.TLD.Custom.SEQ.Mirror";
									public static string ToString() { return AsString; }
								}
							}
							public static class RTM
							{
								public const string AsString = "Instrument.Detectors.Presets.Ion.TLD.Custom.RTM";
								public static string ToString() { return AsString; }
								public static class Gain
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.TLD.Custom.RTM.Gain";
									public static string ToString() { return AsString; }
								}
								public static class Offset
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.TLD.Custom.RTM.Offset";
									public static string ToString() { return AsString; }
								}
								public static class SuctionTube
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.TLD.Custom.RTM.SuctionTube";
									public static string ToString() { return AsString; }
								}
								public static class Mirror
								{
									public const string AsString = "Instrument.Detectors.Presets.Ion.TLD.Custom.RTM.Mirror";
									public static string ToString() { return AsString; }
								}
							}
						}
					}
				}
			}
			/// <summary>
			/// LVD is a sibling of Presets, not part of it, so its keys skip the Presets and Ion
			/// segments. For example, LVD.Gain maps to the four-segment key
			/// Instrument.Detectors.LVD.Gain. Its four leaves are EnhancedContrast, Gain, Offset
			/// and Mode.
			/// </summary>
			public static class LVD
			{
				public const string AsString = "Instrument.Detectors.LVD";
				public static string ToString() { return AsString; }
				/// <summary>
				/// EnhancedContrast is a leaf with no SEQ or RTM grouping. Its key,
				/// Instrument.Detectors.LVD.EnhancedContrast, hangs straight off LVD.
				/// </summary>
				public static class EnhancedContrast
				{
					public const string AsString = "Instrument.Detectors.LVD.EnhancedContrast";
					public static string ToString() { return AsString; }
				}
				public static class Gain
				{
					public const string AsString = "Instrument.Detectors.LVD.Gain";
					public static string ToString() { return AsString; }
				}
				public static class Offset
				{
					public const string AsString = "Instrument.Detectors.LVD.Offset";
					public static string ToString() { return AsString; }
				}
				/// <summary>
				/// Mode here is a leaf of LVD with no path link to Presets.Ion.Mode2 or Mode4. Its
				/// key, Instrument.Detectors.LVD.Mode, shares only the Instrument.Detectors prefix
				/// with theirs.
				/// </summary>
				public static class Mode
				{
					public const string AsString = "Instrument.Detectors.LVD.Mode";
					public static string ToString() { return AsString; }
				}
			}
			/// <summary>
			/// VS_GAD keeps the underscore in its key exactly as in the type name. Like LVD, it
			/// sits directly under Detectors and has only Gain and Offset leaves.
			/// </summary>
			public static class VS_GAD
			{
				public const string AsString = "Instrument.Detectors.VS_GAD";
				public static string ToString() { return AsString; }
				public static class Gain
				{
					public const string AsString = "Instrument.Detectors.VS_GAD.Gain";
					public static string ToString() { return AsString; }
				}
				/// <summary>
				/// Offset under VS_GAD resolves to Instrument.Detectors.VS_GAD.Offset. This is the
				/// last key declared in this tree.
				/// </summary>
				public static class Offset
				{
					public const string AsString = "Instrument.Detectors.VS_GAD.Offset";
					public static string ToString() { return AsString; }
				}
			}
		}
	}
}
