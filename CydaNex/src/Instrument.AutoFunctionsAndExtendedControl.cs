/*
 * Defines a fixed tree of dotted text keys, one per nested static class, with no state, no I/O and
 * no required call order. Each class that carries a key declares a compile-time constant AsString
 * holding the chain of enclosing class names from Instrument down to itself, leaving out the
 * CydaNex namespace. It also declares a static ToString that returns that same constant. A caller
 * selects a key by walking the nesting, for example
 * Instrument.ExtendedControl.ElectronBeam.Lenses.C1Lens.Excitation.AsString, which yields
 * "Instrument.ExtendedControl.ElectronBeam.Lenses.C1Lens.Excitation".
 */
using System;
namespace CydaNex
{
	public static partial class Instrument
	{
		public static partial class AutoFunctions
		{
			public static partial class AutoLensAlignments
			{
				/// <summary>
				/// AutoFunctions and AutoLensAlignments declare no AsString in this declaration.
				/// Their path segments therefore appear only inside child strings like this one,
				/// which spells out both of them before its own name.
				/// </summary>
				public static class AutoLensAlignment3
				{
					/// <summary>
					/// Because this is a const, the C# compiler copies the text into every
					/// referencing call site at compile time. After an edit here, code compiled
					/// against the old value keeps the old text until it is rebuilt.
					/// </summary>
					public const String AsString = "Instrument.AutoFunctions.AutoLensAlignments.AutoLensAlignment3";
					/// <summary>
					/// The static ToString returns AsString itself, so Foo.ToString() and
					/// Foo.AsString always give the same text for the same class. Because the class
					/// is static, this is called through the type name, never on an instance.
					/// </summary>
					public static string ToString() { return AsString;}
				}
				/// <summary>
				/// This is a sibling of AutoLensAlignment3, and the two strings differ only in the
				/// final digit. Keeping each string equal to its own class path is what stops two
				/// nodes from sharing a key.
				/// </summary>
				public static class AutoLensAlignment4
				{
					public const String AsString = "Instrument.AutoFunctions.AutoLensAlignments.AutoLensAlignment4";
					public static string ToString() { return AsString;}
				}
			}
			/// <summary>
			/// This is the first node here that both carries a key and has children. Every child
			/// string is this string plus a dot and the child's name. For example,
			/// AutoFocatorE.AsString is "Instrument.AutoFunctions.AutoFocators" followed by
			/// ".AutoFocatorE".
			/// </summary>
			public static class AutoFocators
			{
				public const String AsString = "Instrument.AutoFunctions.AutoFocators";
				public static string ToString() { return AsString;}
				/// <summary>
				/// Groups three keys that describe this auto focator. Each child string has this
				/// node's full string as its prefix.
				/// </summary>
				public static class AutoFocatorE
				{
					public const String AsString = "Instrument.AutoFunctions.AutoFocators.AutoFocatorE";
					public static string ToString() { return AsString;}
					/// <summary>
					/// Trace: the parent string
					/// "Instrument.AutoFunctions.AutoFocators.AutoFocatorE" followed by
					/// ".AstigmatismAmplitude" gives exactly the constant below. That makes it five
					/// dot-separated segments.
					/// </summary>
					public static class AstigmatismAmplitude
					{
						public const String AsString = "Instrument.AutoFunctions.AutoFocators.AutoFocatorE.AstigmatismAmplitude";
						public static string ToString() { return AsString;}
					}
					/// <summary>
					/// This is the angle counterpart of AstigmatismAmplitude. It shares the same
					/// parent prefix and differs only in the last segment.
					/// </summary>
					public static class AstigmatismAngle
					{
						public const String AsString = "Instrument.AutoFunctions.AutoFocators.AutoFocatorE.AstigmatismAngle";
						public static string ToString() { return AsString;}
					}
					/// <summary>
					/// The last of AutoFocatorE's three children. Its constant is the longest
					/// string under AutoFocators.
					/// </summary>
					public static class ImageShiftPerDeltaWorkingDistance
					{
						public const String AsString = "Instrument.AutoFunctions.AutoFocators.AutoFocatorE.ImageShiftPerDeltaWorkingDistance";
						public static string ToString() { return AsString;}
					}
				}
				/// <summary>
				/// This class is declared beside AutoFocatorE, not inside it. Its string therefore
				/// has no AutoFocatorE segment: it is "...AutoFocators.WorkingDistanceSweepE".
				/// </summary>
				public static class WorkingDistanceSweepE
				{
					public const String AsString = "Instrument.AutoFunctions.AutoFocators.WorkingDistanceSweepE";
					public static string ToString() { return AsString;}
				}
			}
			/// <summary>
			/// This node has exactly one child, AutoOffsetCompensationAlignment1. Its own string is
			/// the prefix of that child's string.
			/// </summary>
			public static class AutoOffsetCompensationAlignments
			{
				public const String AsString = "Instrument.AutoFunctions.AutoOffsetCompensationAlignments";
				public static string ToString() { return AsString;}
				/// <summary>
				/// The digit 1 is part of both the class name and the key text. A second alignment
				/// added here would need its own class whose constant ends in its own name.
				/// </summary>
				public static class AutoOffsetCompensationAlignment1
				{
					public const String AsString = "Instrument.AutoFunctions.AutoOffsetCompensationAlignments.AutoOffsetCompensationAlignment1";
					public static string ToString() { return AsString;}
				}
			}
			/// <summary>
			/// Holds four numbered alignment nodes, 1 to 4. Their strings are identical up to the
			/// final digit, so any comparison of these keys must look at the whole string.
			/// </summary>
			public static class AutoGunTiltAlignments
			{
				public const String AsString = "Instrument.AutoFunctions.AutoGunTiltAlignments";
				public static string ToString() { return AsString;}
				/// <summary>
				/// This child and its three siblings have no children of their own. Each one is a
				/// leaf key directly under AutoGunTiltAlignments.
				/// </summary>
				public static class AutoGunTiltAlignment1
				{
					public const String AsString = "Instrument.AutoFunctions.AutoGunTiltAlignments.AutoGunTiltAlignment1";
					public static string ToString() { return AsString;}
				}
				public static class AutoGunTiltAlignment2
				{
					public const String AsString = "Instrument.AutoFunctions.AutoGunTiltAlignments.AutoGunTiltAlignment2";
					public static string ToString() { return AsString;}
				}
				public static class AutoGunTiltAlignment3
				{
					public const String AsString = "Instrument.AutoFunctions.AutoGunTiltAlignments.AutoGunTiltAlignment3";
					public static string ToString() { return AsString;}
				}
				public static class AutoGunTiltAlignment4
				{
					public const String AsString = "Instrument.AutoFunctions.AutoGunTiltAlignments.AutoGunTiltAlignment4";
					public static string ToString() { return AsString;}
				}
			}
		}
		public static partial class ExtendedControl
		{
			/// <summary>
			/// This is the root key of the second branch in this file. Every string below it starts
			/// with "Instrument.ExtendedControl.".
			/// </summary>
			public const String AsString = "Instrument.ExtendedControl";
			public static string ToString() { return AsString;}
			public static partial class ElectronBeam
			{
				/// <summary>
				/// Every key under ElectronBeam starts with this exact text plus a dot. A prefix
				/// search on "Instrument.ExtendedControl.ElectronBeam." therefore gathers the whole
				/// subtree below.
				/// </summary>
				public const String AsString = "Instrument.ExtendedControl.ElectronBeam";
				public static string ToString() { return AsString;}
				/// <summary>
				/// Its two children, InIsolationMode and Value, are names that recur under many
				/// other nodes in this file. Only the full string, never the short class name,
				/// tells them apart.
				/// </summary>
				public static class AlignCorrAngle
				{
					public const String AsString = "Instrument.ExtendedControl.ElectronBeam.AlignCorrAngle";
					public static string ToString() { return AsString;}
					/// <summary>
					/// This InIsolationMode is a different type from every other InIsolationMode
					/// here, because the enclosing class qualifies it. Its key ends in
					/// "AlignCorrAngle.InIsolationMode".
					/// </summary>
					public static class InIsolationMode
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.AlignCorrAngle.InIsolationMode";
						public static string ToString() { return AsString;}
					}
					public static class Value
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.AlignCorrAngle.Value";
						public static string ToString() { return AsString;}
					}
				}
				/// <summary>
				/// Contains X, Y, Value and a nested SourceDisplacement that has its own Value. The
				/// constant C0Deflector.Value.AsString ends "C0Deflector.Value", while
				/// C0Deflector.SourceDisplacement.Value.AsString ends
				/// "C0Deflector.SourceDisplacement.Value". The two never collide.
				/// </summary>
				public static class C0Deflector
				{
					public const String AsString = "Instrument.ExtendedControl.ElectronBeam.C0Deflector";
					public static string ToString() { return AsString;}
					public static class InIsolationMode
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.C0Deflector.InIsolationMode";
						public static string ToString() { return AsString;}
					}
					public static class X
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.C0Deflector.X";
						public static string ToString() { return AsString;}
					}
					public static class Y
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.C0Deflector.Y";
						public static string ToString() { return AsString;}
					}
					/// <summary>
					/// This node sits one level deeper than its siblings X, Y and Value. Its
					/// children's keys have six segments, for example
					/// "Instrument.ExtendedControl.ElectronBeam.C0Deflector.SourceDisplacement.InIsolationMode".
					/// </summary>
					public static class SourceDisplacement
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.C0Deflector.SourceDisplacement";
						public static string ToString() { return AsString;}
						public static class InIsolationMode
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.C0Deflector.SourceDisplacement.InIsolationMode";
							public static string ToString() { return AsString;}
						}
						public static class Value
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.C0Deflector.SourceDisplacement.Value";
							public static string ToString() { return AsString;}
						}
					}
					public static class Value
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.C0Deflector.Value";
						public static string ToString() { return AsString;}
					}
				}
				/// <summary>
				/// Groups the lens nodes. Most of them carry an Excitation and an InIsolationMode
				/// child, and some add coil, enable or manual keys.
				/// </summary>
				public static class Lenses
				{
					public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses";
					public static string ToString() { return AsString;}
					public static class AlphaZoomLens
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.AlphaZoomLens";
						public static string ToString() { return AsString;}
						public static class Excitation
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.AlphaZoomLens.Excitation";
							public static string ToString() { return AsString;}
						}
						public static class InIsolationMode
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.AlphaZoomLens.InIsolationMode";
							public static string ToString() { return AsString;}
						}
					}
					/// <summary>
					/// The string "...Lenses.C0Lens" is also a text prefix of the sibling
					/// "...Lenses.C0LensNominal". A prefix test on a node's key must therefore
					/// include the trailing dot, or C0Lens would also match the C0LensNominal keys.
					/// </summary>
					public static class C0Lens
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.C0Lens";
						public static string ToString() { return AsString;}
						public static class Excitation
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.C0Lens.Excitation";
							public static string ToString() { return AsString;}
						}
						public static class InIsolationMode
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.C0Lens.InIsolationMode";
							public static string ToString() { return AsString;}
						}
					}
					/// <summary>
					/// This is a sibling of C0Lens, not its child. Its Excitation key is
					/// "...Lenses.C0LensNominal.Excitation", which differs from
					/// "...Lenses.C0Lens.Excitation" only by the Nominal suffix in the middle
					/// segment.
					/// </summary>
					public static class C0LensNominal
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.C0LensNominal";
						public static string ToString() { return AsString;}
						public static class Excitation
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.C0LensNominal.Excitation";
							public static string ToString() { return AsString;}
						}
						public static class InIsolationMode
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.C0LensNominal.InIsolationMode";
							public static string ToString() { return AsString;}
						}
					}
					/// <summary>
					/// Besides the usual Excitation and InIsolationMode, this lens has a C1Output
					/// child. That child's segment repeats the lens name, giving
					/// "...Lenses.C1Lens.C1Output".
					/// </summary>
					public static class C1Lens
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.C1Lens";
						public static string ToString() { return AsString;}
						public static class Excitation
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.C1Lens.Excitation";
							public static string ToString() { return AsString;}
						}
						public static class InIsolationMode
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.C1Lens.InIsolationMode";
							public static string ToString() { return AsString;}
						}
						public static class C1Output
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.C1Lens.C1Output";
							public static string ToString() { return AsString;}
						}
					}
					/// <summary>
					/// Adds two coil nodes, an IsEnabled key and a CoilsInIsolationMode key next to
					/// the lens-level InIsolationMode. That gives six direct children.
					/// </summary>
					public static class C2Lens
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.C2Lens";
						public static string ToString() { return AsString;}
						public static class Excitation
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.C2Lens.Excitation";
							public static string ToString() { return AsString;}
						}
						/// <summary>
						/// Both Coil1 itself and Coil1.Current carry keys. A caller can refer to
						/// the coil node or to its current, which is "...C2Lens.Coil1.Current".
						/// </summary>
						public static class Coil1
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.C2Lens.Coil1";
							public static string ToString() { return AsString;}
							public static class Current
							{
								public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.C2Lens.Coil1.Current";
								public static string ToString() { return AsString;}
							}
						}
						/// <summary>
						/// This node mirrors Coil1, and the two strings differ only in the digit of
						/// the fifth-from-root segment.
						/// </summary>
						public static class Coil2
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.C2Lens.Coil2";
							public static string ToString() { return AsString;}
							public static class Current
							{
								public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.C2Lens.Coil2.Current";
								public static string ToString() { return AsString;}
							}
						}
						public static class InIsolationMode
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.C2Lens.InIsolationMode";
							public static string ToString() { return AsString;}
						}
						/// <summary>
						/// The key is the text "...C2Lens.IsEnabled". No boolean or other value is
						/// held here.
						/// </summary>
						public static class IsEnabled
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.C2Lens.IsEnabled";
							public static string ToString() { return AsString;}
						}
						/// <summary>
						/// This is a separate key from InIsolationMode on the same lens. The two
						/// strings share the "...C2Lens." prefix and differ only in their last
						/// segment.
						/// </summary>
						public static class CoilsInIsolationMode
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.C2Lens.CoilsInIsolationMode";
							public static string ToString() { return AsString;}
						}
					}
					/// <summary>
					/// Declares the same six child names as C2Lens: Excitation, Coil1, Coil2,
					/// InIsolationMode, IsEnabled and CoilsInIsolationMode. Code that builds a key
					/// by swapping only the lens segment gets a matching key for either lens.
					/// </summary>
					public static class HRLens
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.HRLens";
						public static string ToString() { return AsString;}
						public static class Excitation
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.HRLens.Excitation";
							public static string ToString() { return AsString;}
						}
						public static class Coil1
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.HRLens.Coil1";
							public static string ToString() { return AsString;}
							public static class Current
							{
								public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.HRLens.Coil1.Current";
								public static string ToString() { return AsString;}
							}
						}
						public static class Coil2
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.HRLens.Coil2";
							public static string ToString() { return AsString;}
							public static class Current
							{
								public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.HRLens.Coil2.Current";
								public static string ToString() { return AsString;}
							}
						}
						public static class InIsolationMode
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.HRLens.InIsolationMode";
							public static string ToString() { return AsString;}
						}
						public static class IsEnabled
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.HRLens.IsEnabled";
							public static string ToString() { return AsString;}
						}
						public static class CoilsInIsolationMode
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.HRLens.CoilsInIsolationMode";
							public static string ToString() { return AsString;}
						}
					}
					/// <summary>
					/// Uses MainCoils and SubCoils nodes in place of the Coil1/Coil2 pair. It also
					/// has its own Excitation, InIsolationMode, IsEnabled and CoilsInIsolationMode
					/// keys.
					/// </summary>
					public static class UHRLens
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.UHRLens";
						public static string ToString() { return AsString;}
						public static class Excitation
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.UHRLens.Excitation";
							public static string ToString() { return AsString;}
						}
						public static class InIsolationMode
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.UHRLens.InIsolationMode";
							public static string ToString() { return AsString;}
						}
						public static class IsEnabled
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.UHRLens.IsEnabled";
							public static string ToString() { return AsString;}
						}
						/// <summary>
						/// Holds eight keys in four pairs: Current with ManualCurrent, and each
						/// Polarity0600AT, Polarity1200AT and Polarity2400AT with its
						/// Manual-prefixed twin. Within each pair the strings differ only by that
						/// prefix in the last segment.
						/// </summary>
						public static class MainCoils
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.UHRLens.MainCoils";
							public static string ToString() { return AsString;}
							public static class Current
							{
								public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.UHRLens.MainCoils.Current";
								public static string ToString() { return AsString;}
							}
							/// <summary>
							/// The leading zero in 0600 is part of the key text, exactly as written
							/// in the class name. A comparison against "Polarity600AT" would not
							/// match.
							/// </summary>
							public static class Polarity0600AT
							{
								public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.UHRLens.MainCoils.Polarity0600AT";
								public static string ToString() { return AsString;}
							}
							public static class Polarity1200AT
							{
								public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.UHRLens.MainCoils.Polarity1200AT";
								public static string ToString() { return AsString;}
							}
							public static class Polarity2400AT
							{
								public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.UHRLens.MainCoils.Polarity2400AT";
								public static string ToString() { return AsString;}
							}
							/// <summary>
							/// ManualCurrent is a distinct leaf key beside Current. It is not
							/// nested under it, so its string is "...MainCoils.ManualCurrent".
							/// </summary>
							public static class ManualCurrent
							{
								public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.UHRLens.MainCoils.ManualCurrent";
								public static string ToString() { return AsString;}
							}
							public static class ManualPolarity0600AT
							{
								public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.UHRLens.MainCoils.ManualPolarity0600AT";
								public static string ToString() { return AsString;}
							}
							public static class ManualPolarity1200AT
							{
								public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.UHRLens.MainCoils.ManualPolarity1200AT";
								public static string ToString() { return AsString;}
							}
							public static class ManualPolarity2400AT
							{
								public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.UHRLens.MainCoils.ManualPolarity2400AT";
								public static string ToString() { return AsString;}
							}
						}
						/// <summary>
						/// Contains Coil1 and Coil2, each with Current and ManualCurrent. These
						/// coil keys pass through SubCoils, so they differ from the C2Lens and
						/// HRLens coil keys.
						/// </summary>
						public static class SubCoils
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.UHRLens.SubCoils";
							public static string ToString() { return AsString;}
							/// <summary>
							/// UHRLens.SubCoils.Coil1.Current.AsString has eight segments:
							/// Instrument, ExtendedControl, ElectronBeam, Lenses, UHRLens,
							/// SubCoils, Coil1, Current. C2Lens.Coil1.Current has six, and the two
							/// share only their first four segments.
							/// </summary>
							public static class Coil1
							{
								public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.UHRLens.SubCoils.Coil1";
								public static string ToString() { return AsString;}
								public static class Current
								{
									public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.UHRLens.SubCoils.Coil1.Current";
									public static string ToString() { return AsString;}
								}
								public static class ManualCurrent
								{
									public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.UHRLens.SubCoils.Coil1.ManualCurrent";
									public static string ToString() { return AsString;}
								}
							}
							/// <summary>
							/// This node mirrors SubCoils.Coil1. Each of its two child keys differs
							/// from the Coil1 one only in the coil digit.
							/// </summary>
							public static class Coil2
							{
								public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.UHRLens.SubCoils.Coil2";
								public static string ToString() { return AsString;}
								public static class Current
								{
									public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.UHRLens.SubCoils.Coil2.Current";
									public static string ToString() { return AsString;}
								}
								public static class ManualCurrent
								{
									public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.UHRLens.SubCoils.Coil2.ManualCurrent";
									public static string ToString() { return AsString;}
								}
							}
						}
						/// <summary>
						/// This is the lens-level coil isolation key for UHRLens. Its string is
						/// "...UHRLens.CoilsInIsolationMode", directly under the lens and not under
						/// MainCoils or SubCoils.
						/// </summary>
						public static class CoilsInIsolationMode
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.UHRLens.CoilsInIsolationMode";
							public static string ToString() { return AsString;}
						}
					}
					/// <summary>
					/// This node has a single child, ExcitationC0Nominal, which in turn holds
					/// Manual and InIsolationMode. Despite the similar words, its keys share no
					/// segment beyond "...Lenses." with the C0LensNominal keys.
					/// </summary>
					public static class Condenser
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.Condenser";
						public static string ToString() { return AsString;}
						public static class ExcitationC0Nominal
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.Condenser.ExcitationC0Nominal";
							public static string ToString() { return AsString;}
							/// <summary>
							/// The full key is "...Lenses.Condenser.ExcitationC0Nominal.Manual".
							/// Here Manual is a segment of its own, unlike the ManualCurrent names
							/// under UHRLens.
							/// </summary>
							public static class Manual
							{
								public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.Condenser.ExcitationC0Nominal.Manual";
								public static string ToString() { return AsString;}
							}
							public static class InIsolationMode
							{
								public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.Condenser.ExcitationC0Nominal.InIsolationMode";
								public static string ToString() { return AsString;}
							}
						}
					}
					/// <summary>
					/// Has the same two-child shape as the numbered lenses below. Its keys end in
					/// "SlitElectrode.Excitation" and "SlitElectrode.InIsolationMode".
					/// </summary>
					public static class SlitElectrode
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.SlitElectrode";
						public static string ToString() { return AsString;}
						public static class Excitation
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.SlitElectrode.Excitation";
							public static string ToString() { return AsString;}
						}
						public static class InIsolationMode
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.SlitElectrode.InIsolationMode";
							public static string ToString() { return AsString;}
						}
					}
					/// <summary>
					/// A1Lens, A2Lens and A3Lens each declare only Excitation and InIsolationMode.
					/// Their keys differ solely in the digit of the lens segment.
					/// </summary>
					public static class A1Lens
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.A1Lens";
						public static string ToString() { return AsString;}
						public static class Excitation
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.A1Lens.Excitation";
							public static string ToString() { return AsString;}
						}
						public static class InIsolationMode
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.A1Lens.InIsolationMode";
							public static string ToString() { return AsString;}
						}
					}
					public static class A2Lens
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.A2Lens";
						public static string ToString() { return AsString;}
						public static class Excitation
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.A2Lens.Excitation";
							public static string ToString() { return AsString;}
						}
						public static class InIsolationMode
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.A2Lens.InIsolationMode";
							public static string ToString() { return AsString;}
						}
					}
					public static class A3Lens
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.A3Lens";
						public static string ToString() { return AsString;}
						public static class Excitation
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.A3Lens.Excitation";
							public static string ToString() { return AsString;}
						}
						public static class InIsolationMode
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.A3Lens.InIsolationMode";
							public static string ToString() { return AsString;}
						}
					}
					/// <summary>
					/// E1Lens and E2Lens follow the same two-child pattern as the A lenses. The
					/// lens segment alone separates their keys.
					/// </summary>
					public static class E1Lens
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.E1Lens";
						public static string ToString() { return AsString;}
						public static class Excitation
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.E1Lens.Excitation";
							public static string ToString() { return AsString;}
						}
						public static class InIsolationMode
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.E1Lens.InIsolationMode";
							public static string ToString() { return AsString;}
						}
					}
					public static class E2Lens
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.E2Lens";
						public static string ToString() { return AsString;}
						public static class Excitation
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.E2Lens.Excitation";
							public static string ToString() { return AsString;}
						}
						public static class InIsolationMode
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Lenses.E2Lens.InIsolationMode";
							public static string ToString() { return AsString;}
						}
					}
				}
				/// <summary>
				/// Groups Amplification, Attenuation, AC and DC beam deflection, InIsolationMode
				/// and a DC stigmator. Every key starts with "...ElectronBeam.LowerOctupole.".
				/// </summary>
				public static class LowerOctupole
				{
					public const String AsString = "Instrument.ExtendedControl.ElectronBeam.LowerOctupole";
					public static string ToString() { return AsString;}
					public static class Amplification
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.LowerOctupole.Amplification";
						public static string ToString() { return AsString;}
					}
					public static class Attenuation
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.LowerOctupole.Attenuation";
						public static string ToString() { return AsString;}
					}
					/// <summary>
					/// The AC node has only X and Y children, with no Prescaler. Its keys are
					/// "...LowerOctupole.BeamDeflectionAC.X" and ".Y".
					/// </summary>
					public static class BeamDeflectionAC
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.LowerOctupole.BeamDeflectionAC";
						public static string ToString() { return AsString;}
						public static class X
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.LowerOctupole.BeamDeflectionAC.X";
							public static string ToString() { return AsString;}
						}
						public static class Y
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.LowerOctupole.BeamDeflectionAC.Y";
							public static string ToString() { return AsString;}
						}
					}
					/// <summary>
					/// Unlike the AC node above, this DC node adds a Prescaler key beside X and Y.
					/// </summary>
					public static class BeamDeflectionDC
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.LowerOctupole.BeamDeflectionDC";
						public static string ToString() { return AsString;}
						public static class Prescaler
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.LowerOctupole.BeamDeflectionDC.Prescaler";
							public static string ToString() { return AsString;}
						}
						public static class X
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.LowerOctupole.BeamDeflectionDC.X";
							public static string ToString() { return AsString;}
						}
						public static class Y
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.LowerOctupole.BeamDeflectionDC.Y";
							public static string ToString() { return AsString;}
						}
					}
					public static class InIsolationMode
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.LowerOctupole.InIsolationMode";
						public static string ToString() { return AsString;}
					}
					/// <summary>
					/// Has the same Prescaler, X and Y children as BeamDeflectionDC. Its keys
					/// differ only in the fourth-from-root segment.
					/// </summary>
					public static class StigmatorDC
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.LowerOctupole.StigmatorDC";
						public static string ToString() { return AsString;}
						public static class Prescaler
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.LowerOctupole.StigmatorDC.Prescaler";
							public static string ToString() { return AsString;}
						}
						public static class X
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.LowerOctupole.StigmatorDC.X";
							public static string ToString() { return AsString;}
						}
						public static class Y
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.LowerOctupole.StigmatorDC.Y";
							public static string ToString() { return AsString;}
						}
					}
				}
				/// <summary>
				/// Groups Amplification, InIsolationMode, AC and DC source deflection, and a source
				/// rotator. It declares no Attenuation key, unlike the octupoles.
				/// </summary>
				public static class Quadrupole
				{
					public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Quadrupole";
					public static string ToString() { return AsString;}
					public static class Amplification
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Quadrupole.Amplification";
						public static string ToString() { return AsString;}
					}
					public static class InIsolationMode
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Quadrupole.InIsolationMode";
						public static string ToString() { return AsString;}
					}
					public static class SourceDeflectionAC
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Quadrupole.SourceDeflectionAC";
						public static string ToString() { return AsString;}
						public static class X
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Quadrupole.SourceDeflectionAC.X";
							public static string ToString() { return AsString;}
						}
						public static class Y
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Quadrupole.SourceDeflectionAC.Y";
							public static string ToString() { return AsString;}
						}
					}
					/// <summary>
					/// Splits into Lower and Upper nodes, each with Prescaler, X and Y. That gives
					/// seven-segment keys such as
					/// "Instrument.ExtendedControl.ElectronBeam.Quadrupole.SourceDeflectionDC.Upper.X".
					/// </summary>
					public static class SourceDeflectionDC
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Quadrupole.SourceDeflectionDC";
						public static string ToString() { return AsString;}
						public static class Lower
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Quadrupole.SourceDeflectionDC.Lower";
							public static string ToString() { return AsString;}
							public static class Prescaler
							{
								public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Quadrupole.SourceDeflectionDC.Lower.Prescaler";
								public static string ToString() { return AsString;}
							}
							public static class X
							{
								public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Quadrupole.SourceDeflectionDC.Lower.X";
								public static string ToString() { return AsString;}
							}
							public static class Y
							{
								public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Quadrupole.SourceDeflectionDC.Lower.Y";
								public static string ToString() { return AsString;}
							}
						}
						public static class Upper
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Quadrupole.SourceDeflectionDC.Upper";
							public static string ToString() { return AsString;}
							public static class Prescaler
							{
								public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Quadrupole.SourceDeflectionDC.Upper.Prescaler";
								public static string ToString() { return AsString;}
							}
							public static class X
							{
								public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Quadrupole.SourceDeflectionDC.Upper.X";
								public static string ToString() { return AsString;}
							}
							public static class Y
							{
								public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Quadrupole.SourceDeflectionDC.Upper.Y";
								public static string ToString() { return AsString;}
							}
						}
					}
					/// <summary>
					/// Here the axis is part of the leaf name, FrameX, FrameY, LineX and LineY,
					/// rather than a nested X or Y class. So a key ends "SourceRotator.FrameX" with
					/// no separate X segment.
					/// </summary>
					public static class SourceRotator
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Quadrupole.SourceRotator";
						public static string ToString() { return AsString;}
						public static class FrameX
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Quadrupole.SourceRotator.FrameX";
							public static string ToString() { return AsString;}
						}
						public static class FrameY
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Quadrupole.SourceRotator.FrameY";
							public static string ToString() { return AsString;}
						}
						public static class LineX
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Quadrupole.SourceRotator.LineX";
							public static string ToString() { return AsString;}
						}
						public static class LineY
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Quadrupole.SourceRotator.LineY";
							public static string ToString() { return AsString;}
						}
						public static class InIsolationMode
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.Quadrupole.SourceRotator.InIsolationMode";
							public static string ToString() { return AsString;}
						}
					}
				}
				/// <summary>
				/// Declares LowerX and UpperX as single leaf keys, with the axis folded into each
				/// name. There is no Y counterpart in this class.
				/// </summary>
				public static class TLDDeflector
				{
					public const String AsString = "Instrument.ExtendedControl.ElectronBeam.TLDDeflector";
					public static string ToString() { return AsString;}
					public static class InIsolationMode
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.TLDDeflector.InIsolationMode";
						public static string ToString() { return AsString;}
					}
					public static class LowerX
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.TLDDeflector.LowerX";
						public static string ToString() { return AsString;}
					}
					public static class UpperX
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.TLDDeflector.UpperX";
						public static string ToString() { return AsString;}
					}
				}
				public static partial class UpperOctupole
				{
					/// <summary>
					/// This has the same key shape as LowerOctupole up to its name segment. Within
					/// this declaration it holds Amplification, Attenuation and BeamDeflectionAC.
					/// </summary>
					public const String AsString = "Instrument.ExtendedControl.ElectronBeam.UpperOctupole";
					public static string ToString() { return AsString;}
					public static class Amplification
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.UpperOctupole.Amplification";
						public static string ToString() { return AsString;}
					}
					public static class Attenuation
					{
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.UpperOctupole.Attenuation";
						public static string ToString() { return AsString;}
					}
					public static partial class BeamDeflectionAC
					{
						/// <summary>
						/// This class shares its name with LowerOctupole.BeamDeflectionAC but is a
						/// different type. Its string differs in the UpperOctupole segment.
						/// </summary>
						public const String AsString = "Instrument.ExtendedControl.ElectronBeam.UpperOctupole.BeamDeflectionAC";
						public static string ToString() { return AsString;}
						/// <summary>
						/// This key is "...UpperOctupole.BeamDeflectionAC.X". The enclosing class
						/// is partial, so other declarations of the same class may add sibling keys
						/// beside it.
						/// </summary>
						public static class X
						{
							public const String AsString = "Instrument.ExtendedControl.ElectronBeam.UpperOctupole.BeamDeflectionAC.X";
							public static string ToString() { return AsString;}
						}
					}
				}
			}
		}
	}
}
