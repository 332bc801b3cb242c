/*
 * Defines a tree of nested static classes that hold only string constants. Each class has an
 * AsString literal that spells the dotted chain of class names from Instrument down to itself, and
 * a parameterless static ToString that returns that literal. Nothing is computed and no state
 * changes at run time, so no call order is required. The tree splits into a retractable-devices
 * branch, most of whose devices have insert and retract hint entries, and an options branch
 * grouped by option. The two classes whose names end in _PLACEHOLDER, and the class nested in one
 * of them, hold a {0} composite-format slot in their strings, so those must go through
 * string.Format to give a concrete path.
 */
namespace CydaNex
{
	public static partial class Instrument
	{
		public static partial class RetractableDevices
		{
			public static partial class BIPS
			{
				/// <summary>
				/// The same leaf name appears under BsdPort, and a second class named BIPS sits
				/// under Options. The full dotted strings keep all of these distinct, so key
				/// lookups on AsString, not on the bare class name.
				/// </summary>
				public static class ExpertModeSafetyOn
				{
					/// <summary>
					/// Being const, this literal is copied into every compiled caller, including
					/// callers in other assemblies, so an edit takes effect there only after they
					/// are rebuilt. It can also appear in switch case labels and attribute
					/// arguments, where a call to ToString() cannot.
					/// </summary>
					public const string AsString = "Instrument.RetractableDevices.BIPS.ExpertModeSafetyOn";
					/// <summary>
					/// This is a static method on a static class, so it is called on the type name,
					/// e.g. ExpertModeSafetyOn.ToString(). It does not override object.ToString and
					/// returns exactly AsString, so the two are interchangeable wherever a
					/// non-constant expression is allowed.
					/// </summary>
					public static string ToString() => AsString;
				}
			}
			/// <summary>
			/// Among the devices, only this one has progress entries, one for each direction,
			/// alongside its insert and retract hints.
			/// </summary>
			public static class CompustagePort
			{
				/// <summary>
				/// Appending a dot and a nested class name to this value gives that class's string:
				/// "Instrument.RetractableDevices.CompustagePort" + "." + "InsertProgress" equals
				/// InsertProgress.AsString. Each literal is spelled out in full rather than built
				/// from its parent, so keep this rule by hand when renaming or adding classes.
				/// </summary>
				public const string AsString = "Instrument.RetractableDevices.CompustagePort";
				public static string ToString() => AsString;
				public static class Hint_Insert
				{
					public const string AsString = "Instrument.RetractableDevices.CompustagePort.Hint_Insert";
					public static string ToString() => AsString;
				}
				public static class Hint_Retract
				{
					public const string AsString = "Instrument.RetractableDevices.CompustagePort.Hint_Retract";
					public static string ToString() => AsString;
				}
				public static class InsertProgress
				{
					public const string AsString = "Instrument.RetractableDevices.CompustagePort.InsertProgress";
					public static string ToString() => AsString;
				}
				public static class RetractProgress
				{
					public const string AsString = "Instrument.RetractableDevices.CompustagePort.RetractProgress";
					public static string ToString() => AsString;
				}
			}
			/// <summary>
			/// Options also declares a class named FluorescenceMicroscope. Inside
			/// RetractableDevices the simple name resolves to this class and inside Options to the
			/// other, so qualify it when code outside either could mean both.
			/// </summary>
			public static class FluorescenceMicroscope
			{
				public const string AsString = "Instrument.RetractableDevices.FluorescenceMicroscope";
				public static string ToString() => AsString;
				public static class Hint_Insert
				{
					public const string AsString = "Instrument.RetractableDevices.FluorescenceMicroscope.Hint_Insert";
					public static string ToString() => AsString;
				}
				public static class Hint_Retract
				{
					public const string AsString = "Instrument.RetractableDevices.FluorescenceMicroscope.Hint_Retract";
					public static string ToString() => AsString;
				}
			}
			public static class Shutter
			{
				public const string AsString = "Instrument.RetractableDevices.Shutter";
				public static string ToString() => AsString;
				public static class Hint_Insert
				{
					public const string AsString = "Instrument.RetractableDevices.Shutter.Hint_Insert";
					public static string ToString() => AsString;
				}
				public static class Hint_Retract
				{
					public const string AsString = "Instrument.RetractableDevices.Shutter.Hint_Retract";
					public static string ToString() => AsString;
				}
			}
			/// <summary>
			/// This is the only device with an insert hint but no retract hint, so code that builds
			/// "Hint_Retract" paths for every device gets no matching constant here.
			/// </summary>
			public static class LaserElstarShutter
			{
				public const string AsString = "Instrument.RetractableDevices.LaserElstarShutter";
				public static string ToString() => AsString;
				public static class Hint_Insert
				{
					public const string AsString = "Instrument.RetractableDevices.LaserElstarShutter.Hint_Insert";
					public static string ToString() => AsString;
				}
			}
			/// <summary>
			/// Like Shutter, BottomPixelatedDetector and the retractable FluorescenceMicroscope,
			/// this device has the insert and retract hints and nothing else. Only the third
			/// segment tells their strings apart.
			/// </summary>
			public static class Manipulator
			{
				public const string AsString = "Instrument.RetractableDevices.Manipulator";
				public static string ToString() => AsString;
				public static class Hint_Insert
				{
					public const string AsString = "Instrument.RetractableDevices.Manipulator.Hint_Insert";
					public static string ToString() => AsString;
				}
				public static class Hint_Retract
				{
					public const string AsString = "Instrument.RetractableDevices.Manipulator.Hint_Retract";
					public static string ToString() => AsString;
				}
			}
			/// <summary>
			/// The class name ends in _PLACEHOLDER, but the string ends in a {0} slot instead, so
			/// here the string does not copy the class path. string.Format(AsString, 2) gives
			/// "Instrument.RetractableDevices.EbsdPort2". Calling string.Format with no argument
			/// throws FormatException, because index 0 has nothing to fill it.
			/// </summary>
			public static class EbsdPort_PLACEHOLDER
			{
				/// <summary>
				/// The braces are literal characters in a plain literal, not an interpolation, so
				/// both AsString and ToString() return the unfilled text with {0} still in it.
				/// </summary>
				public const string AsString = "Instrument.RetractableDevices.EbsdPort{0}";
				public static string ToString() => AsString;
				/// <summary>
				/// The slot sits in the middle of this string. Formatting it and formatting the
				/// parent then appending a suffix give the same result:
				/// string.Format(Position.AsString, 1) and
				/// string.Format(EbsdPort_PLACEHOLDER.AsString, 1) + ".Position" both yield
				/// "Instrument.RetractableDevices.EbsdPort1.Position".
				/// </summary>
				public static class Position
				{
					public const string AsString = "Instrument.RetractableDevices.EbsdPort{0}.Position";
					public static string ToString() => AsString;
				}
			}
			/// <summary>
			/// Formatting this with 1 gives "Instrument.RetractableDevices.EdsPort1". That result
			/// begins with EdsPort.AsString below, as do all of EdsPort's own entries, so a plain
			/// StartsWith test on EdsPort's string also matches numbered ports; compare whole
			/// strings or match up to a dot.
			/// </summary>
			public static class EdsPort_PLACEHOLDER
			{
				public const string AsString = "Instrument.RetractableDevices.EdsPort{0}";
				public static string ToString() => AsString;
			}
			/// <summary>
			/// This device has no nested entries, so its string has three segments and is not the
			/// prefix of any other constant in the file.
			/// </summary>
			public static class AlwaysOn
			{
				public const string AsString = "Instrument.RetractableDevices.AlwaysOn";
				public static string ToString() => AsString;
			}
			public static class BottomPixelatedDetector
			{
				public const string AsString = "Instrument.RetractableDevices.BottomPixelatedDetector";
				public static string ToString() => AsString;
				public static class Hint_Insert
				{
					public const string AsString = "Instrument.RetractableDevices.BottomPixelatedDetector.Hint_Insert";
					public static string ToString() => AsString;
				}
				public static class Hint_Retract
				{
					public const string AsString = "Instrument.RetractableDevices.BottomPixelatedDetector.Hint_Retract";
					public static string ToString() => AsString;
				}
			}
			/// <summary>
			/// Besides Hint_Insert and Hint_Retract, this device has a plain Hint. Its string
			/// "Instrument.RetractableDevices.BsdPort.Hint" is a prefix of the strings for the
			/// other two hints, so a StartsWith test on Hint also matches them. The same holds for
			/// CldPort, EdsPort, SicdPort and Stem3Port.
			/// </summary>
			public static class BsdPort
			{
				public const string AsString = "Instrument.RetractableDevices.BsdPort";
				public static string ToString() => AsString;
				public static class Hint
				{
					public const string AsString = "Instrument.RetractableDevices.BsdPort.Hint";
					public static string ToString() => AsString;
				}
				public static class Hint_Insert
				{
					public const string AsString = "Instrument.RetractableDevices.BsdPort.Hint_Insert";
					public static string ToString() => AsString;
				}
				public static class Hint_Retract
				{
					public const string AsString = "Instrument.RetractableDevices.BsdPort.Hint_Retract";
					public static string ToString() => AsString;
				}
				/// <summary>
				/// CldPort has an entry with the identical last segment, so only the device segment
				/// separates the two strings; a lookup keyed on the last segment alone would merge
				/// them.
				/// </summary>
				public static class IsSafeInsertProcedureRequired
				{
					public const string AsString = "Instrument.RetractableDevices.BsdPort.IsSafeInsertProcedureRequired";
					public static string ToString() => AsString;
				}
				/// <summary>
				/// A Stop entry also exists under CldPort, EdsPort and Stem3Port, each differing
				/// from this one only in the third segment.
				/// </summary>
				public static class Stop
				{
					public const string AsString = "Instrument.RetractableDevices.BsdPort.Stop";
					public static string ToString() => AsString;
				}
				/// <summary>
				/// The string differs from RetractableDevices.BIPS.ExpertModeSafetyOn only in its
				/// third segment, BsdPort versus BIPS.
				/// </summary>
				public static class ExpertModeSafetyOn
				{
					public const string AsString = "Instrument.RetractableDevices.BsdPort.ExpertModeSafetyOn";
					public static string ToString() => AsString;
				}
			}
			/// <summary>
			/// It has the same entries as BsdPort except ExpertModeSafetyOn.
			/// </summary>
			public static class CldPort
			{
				public const string AsString = "Instrument.RetractableDevices.CldPort";
				public static string ToString() => AsString;
				public static class Hint
				{
					public const string AsString = "Instrument.RetractableDevices.CldPort.Hint";
					public static string ToString() => AsString;
				}
				public static class Hint_Insert
				{
					public const string AsString = "Instrument.RetractableDevices.CldPort.Hint_Insert";
					public static string ToString() => AsString;
				}
				public static class Hint_Retract
				{
					public const string AsString = "Instrument.RetractableDevices.CldPort.Hint_Retract";
					public static string ToString() => AsString;
				}
				public static class IsSafeInsertProcedureRequired
				{
					public const string AsString = "Instrument.RetractableDevices.CldPort.IsSafeInsertProcedureRequired";
					public static string ToString() => AsString;
				}
				public static class Stop
				{
					public const string AsString = "Instrument.RetractableDevices.CldPort.Stop";
					public static string ToString() => AsString;
				}
			}
			/// <summary>
			/// It has the same entries as CldPort, with SampleHolderSelector_BulkStage in place of
			/// IsSafeInsertProcedureRequired.
			/// </summary>
			public static class EdsPort
			{
				public const string AsString = "Instrument.RetractableDevices.EdsPort";
				public static string ToString() => AsString;
				public static class Hint
				{
					public const string AsString = "Instrument.RetractableDevices.EdsPort.Hint";
					public static string ToString() => AsString;
				}
				public static class Hint_Insert
				{
					public const string AsString = "Instrument.RetractableDevices.EdsPort.Hint_Insert";
					public static string ToString() => AsString;
				}
				public static class Hint_Retract
				{
					public const string AsString = "Instrument.RetractableDevices.EdsPort.Hint_Retract";
					public static string ToString() => AsString;
				}
				/// <summary>
				/// The underscore belongs to the segment and marks no class boundary. Splitting
				/// this string on '.' gives four segments, the last being
				/// SampleHolderSelector_BulkStage.
				/// </summary>
				public static class SampleHolderSelector_BulkStage
				{
					public const string AsString = "Instrument.RetractableDevices.EdsPort.SampleHolderSelector_BulkStage";
					public static string ToString() => AsString;
				}
				public static class Stop
				{
					public const string AsString = "Instrument.RetractableDevices.EdsPort.Stop";
					public static string ToString() => AsString;
				}
			}
			/// <summary>
			/// It has the three hint entries but no Stop entry, unlike BsdPort, CldPort, EdsPort
			/// and Stem3Port, so code that sends Stop for every port has no constant for this one.
			/// </summary>
			public static class SicdPort
			{
				public const string AsString = "Instrument.RetractableDevices.SicdPort";
				public static string ToString() => AsString;
				public static class Hint
				{
					public const string AsString = "Instrument.RetractableDevices.SicdPort.Hint";
					public static string ToString() => AsString;
				}
				public static class Hint_Insert
				{
					public const string AsString = "Instrument.RetractableDevices.SicdPort.Hint_Insert";
					public static string ToString() => AsString;
				}
				public static class Hint_Retract
				{
					public const string AsString = "Instrument.RetractableDevices.SicdPort.Hint_Retract";
					public static string ToString() => AsString;
				}
			}
			/// <summary>
			/// Its entries match EdsPort's exactly, and each pair of strings differs only in the
			/// device segment.
			/// </summary>
			public static class Stem3Port
			{
				public const string AsString = "Instrument.RetractableDevices.Stem3Port";
				public static string ToString() => AsString;
				public static class Hint
				{
					public const string AsString = "Instrument.RetractableDevices.Stem3Port.Hint";
					public static string ToString() => AsString;
				}
				public static class Hint_Insert
				{
					public const string AsString = "Instrument.RetractableDevices.Stem3Port.Hint_Insert";
					public static string ToString() => AsString;
				}
				public static class Hint_Retract
				{
					public const string AsString = "Instrument.RetractableDevices.Stem3Port.Hint_Retract";
					public static string ToString() => AsString;
				}
				public static class SampleHolderSelector_BulkStage
				{
					public const string AsString = "Instrument.RetractableDevices.Stem3Port.SampleHolderSelector_BulkStage";
					public static string ToString() => AsString;
				}
				public static class Stop
				{
					public const string AsString = "Instrument.RetractableDevices.Stem3Port.Stop";
					public static string ToString() => AsString;
				}
			}
		}
		public static partial class Options
		{
			/// <summary>
			/// This is the root of the options branch: every string nested below begins with this
			/// value followed by a dot.
			/// </summary>
			public const string AsString = "Instrument.Options";
			/// <summary>
			/// Options is static, so there is no instance whose ToString could be called;
			/// Options.ToString() on the type name returns "Instrument.Options".
			/// </summary>
			public static string ToString() => AsString;
			public static class AcousticEnclosure
			{
				public const string AsString = "Instrument.Options.AcousticEnclosure";
				public static string ToString() => AsString;
				public static class InternalTemperature
				{
					public const string AsString = "Instrument.Options.AcousticEnclosure.InternalTemperature";
					public static string ToString() => AsString;
				}
				public static class ExternalTemperature
				{
					public const string AsString = "Instrument.Options.AcousticEnclosure.ExternalTemperature";
					public static string ToString() => AsString;
				}
				public static class TemperatureStatus
				{
					public const string AsString = "Instrument.Options.AcousticEnclosure.TemperatureStatus";
					public static string ToString() => AsString;
				}
				/// <summary>
				/// This is spelled "Loadlock" with a lowercase l, unlike the LoadLock class further
				/// down under Options. Ordinal and default dictionary comparisons are
				/// case-sensitive, so they treat the two spellings as different words.
				/// </summary>
				public static class LoadlockDoorStatus
				{
					public const string AsString = "Instrument.Options.AcousticEnclosure.LoadlockDoorStatus";
					public static string ToString() => AsString;
				}
				public static class MultiloaderDoorStatus
				{
					public const string AsString = "Instrument.Options.AcousticEnclosure.MultiloaderDoorStatus";
					public static string ToString() => AsString;
				}
				public static class VISPositionFeedback
				{
					public const string AsString = "Instrument.Options.AcousticEnclosure.VISPositionFeedback";
					public static string ToString() => AsString;
				}
				public static class VISPositionRequest
				{
					public const string AsString = "Instrument.Options.AcousticEnclosure.VISPositionRequest";
					public static string ToString() => AsString;
				}
				public static class ApplicationVersion
				{
					public const string AsString = "Instrument.Options.AcousticEnclosure.ApplicationVersion";
					public static string ToString() => AsString;
				}
				public static class BoardName
				{
					public const string AsString = "Instrument.Options.AcousticEnclosure.BoardName";
					public static string ToString() => AsString;
				}
				/// <summary>
				/// The segment repeats the word AcousticEnclosure, so the full string
				/// "Instrument.Options.AcousticEnclosure.AcousticEnclosureAmbientTempShift"
				/// contains it twice, and a substring search for it finds both occurrences.
				/// </summary>
				public static class AcousticEnclosureAmbientTempShift
				{
					public const string AsString = "Instrument.Options.AcousticEnclosure.AcousticEnclosureAmbientTempShift";
					public static string ToString() => AsString;
				}
				public static class AcousticEnclosureInternalTempShift
				{
					public const string AsString = "Instrument.Options.AcousticEnclosure.AcousticEnclosureInternalTempShift";
					public static string ToString() => AsString;
				}
			}
			/// <summary>
			/// The digits in Enable_E0 to Enable_E3 are part of each literal, not a format slot, so
			/// these four strings need no string.Format.
			/// </summary>
			public static class AiBox
			{
				public const string AsString = "Instrument.Options.AiBox";
				public static string ToString() => AsString;
				public static class Enable_E0
				{
					public const string AsString = "Instrument.Options.AiBox.Enable_E0";
					public static string ToString() => AsString;
				}
				public static class Enable_E1
				{
					public const string AsString = "Instrument.Options.AiBox.Enable_E1";
					public static string ToString() => AsString;
				}
				public static class Enable_E2
				{
					public const string AsString = "Instrument.Options.AiBox.Enable_E2";
					public static string ToString() => AsString;
				}
				public static class Enable_E3
				{
					public const string AsString = "Instrument.Options.AiBox.Enable_E3";
					public static string ToString() => AsString;
				}
			}
			public static class AutoMountedPLA
			{
				public const string AsString = "Instrument.Options.AutoMountedPLA";
				public static string ToString() => AsString;
				public static class Attach
				{
					public const string AsString = "Instrument.Options.AutoMountedPLA.Attach";
					public static string ToString() => AsString;
				}
				public static class Detach
				{
					public const string AsString = "Instrument.Options.AutoMountedPLA.Detach";
					public static string ToString() => AsString;
				}
				public static class Hint
				{
					public const string AsString = "Instrument.Options.AutoMountedPLA.Hint";
					public static string ToString() => AsString;
				}
				/// <summary>
				/// The lowercase "from" is kept in the literal. Case-sensitive comparisons would
				/// not match a key spelled "FromCCD".
				/// </summary>
				public static class InitializePLARecognitionfromCCD
				{
					public const string AsString = "Instrument.Options.AutoMountedPLA.InitializePLARecognitionfromCCD";
					public static string ToString() => AsString;
				}
				public static class RecognizePLAfromCCD
				{
					public const string AsString = "Instrument.Options.AutoMountedPLA.RecognizePLAfromCCD";
					public static string ToString() => AsString;
				}
				public static class CCDRecognitionFinished
				{
					public const string AsString = "Instrument.Options.AutoMountedPLA.CCDRecognitionFinished";
					public static string ToString() => AsString;
				}
			}
			/// <summary>
			/// It shares its name with RetractableDevices.BIPS; the two strings differ from the
			/// second segment on, Options versus RetractableDevices.
			/// </summary>
			public static class BIPS
			{
				public const string AsString = "Instrument.Options.BIPS";
				public static string ToString() => AsString;
				public static class WorkingPressure
				{
					public const string AsString = "Instrument.Options.BIPS.WorkingPressure";
					public static string ToString() => AsString;
				}
				public static class Flow
				{
					public const string AsString = "Instrument.Options.BIPS.Flow";
					public static string ToString() => AsString;
					public static class FlowIsOn
					{
						public const string AsString = "Instrument.Options.BIPS.Flow.FlowIsOn";
						public static string ToString() => AsString;
						/// <summary>
						/// This nesting reaches six segments,
						/// "Instrument.Options.BIPS.Flow.FlowIsOn.Hint", as deep as any string in
						/// the file.
						/// </summary>
						public static class Hint
						{
							public const string AsString = "Instrument.Options.BIPS.Flow.FlowIsOn.Hint";
							public static string ToString() => AsString;
						}
					}
				}
				public static class Pump
				{
					public const string AsString = "Instrument.Options.BIPS.Pump";
					public static string ToString() => AsString;
					/// <summary>
					/// Pump and Bake use the leaf StartabilityHint, while the LoadLock entries use
					/// StartableHint. A search or lookup built for one spelling misses the other.
					/// </summary>
					public static class StartabilityHint
					{
						public const string AsString = "Instrument.Options.BIPS.Pump.StartabilityHint";
						public static string ToString() => AsString;
					}
				}
				public static class Bake
				{
					public const string AsString = "Instrument.Options.BIPS.Bake";
					public static string ToString() => AsString;
					public static class StartabilityHint
					{
						public const string AsString = "Instrument.Options.BIPS.Bake.StartabilityHint";
						public static string ToString() => AsString;
					}
					public static class BakeTime
					{
						public const string AsString = "Instrument.Options.BIPS.Bake.BakeTime";
						public static string ToString() => AsString;
					}
					public static class RemainingTime
					{
						public const string AsString = "Instrument.Options.BIPS.Bake.RemainingTime";
						public static string ToString() => AsString;
					}
				}
			}
			public static class CapProbe
			{
				public const string AsString = "Instrument.Options.CapProbe";
				public static string ToString() => AsString;
				public static class Train
				{
					public const string AsString = "Instrument.Options.CapProbe.Train";
					public static string ToString() => AsString;
					/// <summary>
					/// Here the hint leaf repeats its parent's name, TrainHint under Train, whereas
					/// under BIPS.Flow.FlowIsOn it is just Hint. Each literal follows its own class
					/// name exactly.
					/// </summary>
					public static class TrainHint
					{
						public const string AsString = "Instrument.Options.CapProbe.Train.TrainHint";
						public static string ToString() => AsString;
					}
				}
				public static class MoveToTrain
				{
					public const string AsString = "Instrument.Options.CapProbe.MoveToTrain";
					public static string ToString() => AsString;
					public static class MoveToTrainHint
					{
						public const string AsString = "Instrument.Options.CapProbe.MoveToTrain.MoveToTrainHint";
						public static string ToString() => AsString;
					}
				}
				public static class CapProbeTypeID
				{
					public const string AsString = "Instrument.Options.CapProbe.CapProbeTypeID";
					public static string ToString() => AsString;
				}
				public static class Value
				{
					public const string AsString = "Instrument.Options.CapProbe.Value";
					public static string ToString() => AsString;
				}
				public static class CapProbeOffsetX
				{
					public const string AsString = "Instrument.Options.CapProbe.CapProbeOffsetX";
					public static string ToString() => AsString;
				}
				public static class CapProbeOffsetY
				{
					public const string AsString = "Instrument.Options.CapProbe.CapProbeOffsetY";
					public static string ToString() => AsString;
				}
				public static class UpdateWD
				{
					public const string AsString = "Instrument.Options.CapProbe.UpdateWD";
					public static string ToString() => AsString;
				}
				public static class ClearCapProbeCachedMeasurements
				{
					public const string AsString = "Instrument.Options.CapProbe.ClearCapProbeCachedMeasurements";
					public static string ToString() => AsString;
				}
				/// <summary>
				/// Activate and Deactivate each carry their own hint entry, one level below them,
				/// while IsActive has none. "…CloseWDMode.Activate" is not a prefix of
				/// "…CloseWDMode.Deactivate", so prefix matching does not confuse those two.
				/// </summary>
				public static class CloseWDMode
				{
					public const string AsString = "Instrument.Options.CapProbe.CloseWDMode";
					public static string ToString() => AsString;
					public static class Activate
					{
						public const string AsString = "Instrument.Options.CapProbe.CloseWDMode.Activate";
						public static string ToString() => AsString;
						public static class ActivateHint
						{
							public const string AsString = "Instrument.Options.CapProbe.CloseWDMode.Activate.ActivateHint";
							public static string ToString() => AsString;
						}
					}
					public static class Deactivate
					{
						public const string AsString = "Instrument.Options.CapProbe.CloseWDMode.Deactivate";
						public static string ToString() => AsString;
						public static class DeactivateHint
						{
							public const string AsString = "Instrument.Options.CapProbe.CloseWDMode.Deactivate.DeactivateHint";
							public static string ToString() => AsString;
						}
					}
					public static class IsActive
					{
						public const string AsString = "Instrument.Options.CapProbe.CloseWDMode.IsActive";
						public static string ToString() => AsString;
					}
				}
			}
			/// <summary>
			/// "ChargeNeutralizer" also occurs inside EBeamChargeNeutralizer's string, so a
			/// Contains test on "Instrument.Options" plus this name is safe only with the dot after
			/// "Options", e.g. ".ChargeNeutralizer" without the leading "E".
			/// </summary>
			public static class ChargeNeutralizer
			{
				public const string AsString = "Instrument.Options.ChargeNeutralizer";
				public static string ToString() => AsString;
				public static class BeamOn
				{
					public const string AsString = "Instrument.Options.ChargeNeutralizer.BeamOn";
					public static string ToString() => AsString;
				}
				public static class BeamOff
				{
					public const string AsString = "Instrument.Options.ChargeNeutralizer.BeamOff";
					public static string ToString() => AsString;
				}
				public static class Unblank
				{
					public const string AsString = "Instrument.Options.ChargeNeutralizer.Unblank";
					public static string ToString() => AsString;
				}
				public static class AutoControl
				{
					public const string AsString = "Instrument.Options.ChargeNeutralizer.AutoControl";
					public static string ToString() => AsString;
				}
				public static class FilamentCurrent
				{
					public const string AsString = "Instrument.Options.ChargeNeutralizer.FilamentCurrent";
					public static string ToString() => AsString;
				}
				public static class GridVoltage
				{
					public const string AsString = "Instrument.Options.ChargeNeutralizer.GridVoltage";
					public static string ToString() => AsString;
				}
				public static class HighVoltage
				{
					public const string AsString = "Instrument.Options.ChargeNeutralizer.HighVoltage";
					public static string ToString() => AsString;
				}
				public static class BeamCurrent
				{
					public const string AsString = "Instrument.Options.ChargeNeutralizer.BeamCurrent";
					public static string ToString() => AsString;
				}
			}
			public static class DebrisTrap
			{
				public const string AsString = "Instrument.Options.DebrisTrap";
				public static string ToString() => AsString;
				public static class PowerSupply
				{
					public const string AsString = "Instrument.Options.DebrisTrap.PowerSupply";
					public static string ToString() => AsString;
				}
				public static class DesiredVoltage
				{
					public const string AsString = "Instrument.Options.DebrisTrap.DesiredVoltage";
					public static string ToString() => AsString;
				}
			}
			public static class EBeamChargeNeutralizer
			{
				public const string AsString = "Instrument.Options.EBeamChargeNeutralizer";
				public static string ToString() => AsString;
				public static class Hint_Needle
				{
					public const string AsString = "Instrument.Options.EBeamChargeNeutralizer.Hint_Needle";
					public static string ToString() => AsString;
				}
				public static class Hint_Valve
				{
					public const string AsString = "Instrument.Options.EBeamChargeNeutralizer.Hint_Valve";
					public static string ToString() => AsString;
				}
			}
			/// <summary>
			/// Recovery under LoadLock also has a Determine entry; the two strings differ at the
			/// third segment, AutomaticQuickFlip versus LoadLock.
			/// </summary>
			public static class AutomaticQuickFlip
			{
				public const string AsString = "Instrument.Options.AutomaticQuickFlip";
				public static string ToString() => AsString;
				public static class Determine
				{
					public const string AsString = "Instrument.Options.AutomaticQuickFlip.Determine";
					public static string ToString() => AsString;
				}
				public static class TakeNavcamAndDetermine
				{
					public const string AsString = "Instrument.Options.AutomaticQuickFlip.TakeNavcamAndDetermine";
					public static string ToString() => AsString;
				}
			}
			public static class FluorescenceMicroscope
			{
				public const string AsString = "Instrument.Options.FluorescenceMicroscope";
				public static string ToString() => AsString;
				public static class FluorescenceMicroscopeNavigation
				{
					public const string AsString = "Instrument.Options.FluorescenceMicroscope.FluorescenceMicroscopeNavigation";
					public static string ToString() => AsString;
				}
				/// <summary>
				/// The four Emission_ classes have the same three leaves, so any colour's string
				/// can be formed as "Instrument.Options.FluorescenceMicroscope." + group + "." +
				/// leaf. For example, Emission_Red with Brightness gives
				/// "Instrument.Options.FluorescenceMicroscope.Emission_Red.Brightness".
				/// </summary>
				public static class Emission_UV
				{
					public const string AsString = "Instrument.Options.FluorescenceMicroscope.Emission_UV";
					public static string ToString() => AsString;
					public static class Wavelength
					{
						public const string AsString = "Instrument.Options.FluorescenceMicroscope.Emission_UV.Wavelength";
						public static string ToString() => AsString;
					}
					public static class Brightness
					{
						public const string AsString = "Instrument.Options.FluorescenceMicroscope.Emission_UV.Brightness";
						public static string ToString() => AsString;
					}
					public static class EmissionIsOn
					{
						public const string AsString = "Instrument.Options.FluorescenceMicroscope.Emission_UV.EmissionIsOn";
						public static string ToString() => AsString;
					}
				}
				public static class Emission_Blue
				{
					public const string AsString = "Instrument.Options.FluorescenceMicroscope.Emission_Blue";
					public static string ToString() => AsString;
					public static class Wavelength
					{
						public const string AsString = "Instrument.Options.FluorescenceMicroscope.Emission_Blue.Wavelength";
						public static string ToString() => AsString;
					}
					public static class Brightness
					{
						public const string AsString = "Instrument.Options.FluorescenceMicroscope.Emission_Blue.Brightness";
						public static string ToString() => AsString;
					}
					public static class EmissionIsOn
					{
						public const string AsString = "Instrument.Options.FluorescenceMicroscope.Emission_Blue.EmissionIsOn";
						public static string ToString() => AsString;
					}
				}
				public static class Emission_GreenYellow
				{
					public const string AsString = "Instrument.Options.FluorescenceMicroscope.Emission_GreenYellow";
					public static string ToString() => AsString;
					public static class Wavelength
					{
						public const string AsString = "Instrument.Options.FluorescenceMicroscope.Emission_GreenYellow.Wavelength";
						public static string ToString() => AsString;
					}
					public static class Brightness
					{
						public const string AsString = "Instrument.Options.FluorescenceMicroscope.Emission_GreenYellow.Brightness";
						public static string ToString() => AsString;
					}
					public static class EmissionIsOn
					{
						public const string AsString = "Instrument.Options.FluorescenceMicroscope.Emission_GreenYellow.EmissionIsOn";
						public static string ToString() => AsString;
					}
				}
				public static class Emission_Red
				{
					public const string AsString = "Instrument.Options.FluorescenceMicroscope.Emission_Red";
					public static string ToString() => AsString;
					public static class Wavelength
					{
						public const string AsString = "Instrument.Options.FluorescenceMicroscope.Emission_Red.Wavelength";
						public static string ToString() => AsString;
					}
					public static class Brightness
					{
						public const string AsString = "Instrument.Options.FluorescenceMicroscope.Emission_Red.Brightness";
						public static string ToString() => AsString;
					}
					public static class EmissionIsOn
					{
						public const string AsString = "Instrument.Options.FluorescenceMicroscope.Emission_Red.EmissionIsOn";
						public static string ToString() => AsString;
					}
				}
				public static class FilterCube
				{
					public const string AsString = "Instrument.Options.FluorescenceMicroscope.FilterCube";
					public static string ToString() => AsString;
				}
				public static class BeamTiltAngle
				{
					public const string AsString = "Instrument.Options.FluorescenceMicroscope.BeamTiltAngle";
					public static string ToString() => AsString;
				}
				public static class HorizontalFieldWidth
				{
					public const string AsString = "Instrument.Options.FluorescenceMicroscope.HorizontalFieldWidth";
					public static string ToString() => AsString;
				}
			}
			public static class Kleindiek
			{
				public const string AsString = "Instrument.Options.Kleindiek";
				public static string ToString() => AsString;
				public static class ConnectKleindiek2Connector
				{
					public const string AsString = "Instrument.Options.Kleindiek.ConnectKleindiek2Connector";
					public static string ToString() => AsString;
				}
				public static class ConnectKleindiekAction
				{
					public const string AsString = "Instrument.Options.Kleindiek.ConnectKleindiekAction";
					public static string ToString() => AsString;
				}
				public static class DisconnectKleindiekAction
				{
					public const string AsString = "Instrument.Options.Kleindiek.DisconnectKleindiekAction";
					public static string ToString() => AsString;
				}
				/// <summary>
				/// The two PuckIsPresent entries differ only in the final word, Loadlock versus
				/// Chamber. Like AcousticEnclosure.LoadlockDoorStatus, they use a lowercase l that
				/// the LoadLock class below does not.
				/// </summary>
				public static class PuckIsPresentInLoadlock
				{
					public const string AsString = "Instrument.Options.Kleindiek.PuckIsPresentInLoadlock";
					public static string ToString() => AsString;
				}
				public static class PuckIsPresentInChamber
				{
					public const string AsString = "Instrument.Options.Kleindiek.PuckIsPresentInChamber";
					public static string ToString() => AsString;
				}
			}
			public static partial class LoadLock
			{
				/// <summary>
				/// Several entries here are prefixes of others: "…LoadLock.Load" begins
				/// "…LoadLock.LoadFromPumped", and "…LoadLock.Unload" begins both
				/// "…UnloadUnclampOpen" and "…UnloadKeepPumped". Match these only as whole strings.
				/// </summary>
				public const string AsString = "Instrument.Options.LoadLock";
				public static string ToString() => AsString;
				public static class CarrierProgress
				{
					public const string AsString = "Instrument.Options.LoadLock.CarrierProgress";
					public static string ToString() => AsString;
				}
				public static class Load
				{
					public const string AsString = "Instrument.Options.LoadLock.Load";
					public static string ToString() => AsString;
				}
				public static class Unload
				{
					public const string AsString = "Instrument.Options.LoadLock.Unload";
					public static string ToString() => AsString;
				}
				public static class Clamp
				{
					public const string AsString = "Instrument.Options.LoadLock.Clamp";
					public static string ToString() => AsString;
				}
				public static class Unclamp
				{
					public const string AsString = "Instrument.Options.LoadLock.Unclamp";
					public static string ToString() => AsString;
				}
				public static class CloseClampLoad
				{
					public const string AsString = "Instrument.Options.LoadLock.CloseClampLoad";
					public static string ToString() => AsString;
					/// <summary>
					/// CloseClampLoad and UnloadUnclampOpen each have their own StartableHint, so
					/// the same leaf appears twice here and once more under Recovery.Determine.
					/// Only the preceding segments make these three strings unique.
					/// </summary>
					public static class StartableHint
					{
						public const string AsString = "Instrument.Options.LoadLock.CloseClampLoad.StartableHint";
						public static string ToString() => AsString;
					}
				}
				public static class UnloadUnclampOpen
				{
					public const string AsString = "Instrument.Options.LoadLock.UnloadUnclampOpen";
					public static string ToString() => AsString;
					public static class StartableHint
					{
						public const string AsString = "Instrument.Options.LoadLock.UnloadUnclampOpen.StartableHint";
						public static string ToString() => AsString;
					}
				}
				public static class LoadFromPumped
				{
					public const string AsString = "Instrument.Options.LoadLock.LoadFromPumped";
					public static string ToString() => AsString;
				}
				public static class UnloadKeepPumped
				{
					public const string AsString = "Instrument.Options.LoadLock.UnloadKeepPumped";
					public static string ToString() => AsString;
				}
				/// <summary>
				/// The two button entries sit one level under HardwareButtons, so their strings
				/// have five segments, e.g.
				/// "Instrument.Options.LoadLock.HardwareButtons.LoadTriggeredByButton", where Load
				/// itself has four.
				/// </summary>
				public static class HardwareButtons
				{
					public const string AsString = "Instrument.Options.LoadLock.HardwareButtons";
					public static string ToString() => AsString;
					public static class LoadTriggeredByButton
					{
						public const string AsString = "Instrument.Options.LoadLock.HardwareButtons.LoadTriggeredByButton";
						public static string ToString() => AsString;
					}
					public static class UnloadTriggeredByButton
					{
						public const string AsString = "Instrument.Options.LoadLock.HardwareButtons.UnloadTriggeredByButton";
						public static string ToString() => AsString;
					}
				}
				public static partial class Recovery
				{
					/// <summary>
					/// Every string under Recovery begins with this value and a dot, so it sits one
					/// segment deeper than the top-level LoadLock entries.
					/// </summary>
					public const string AsString = "Instrument.Options.LoadLock.Recovery";
					public static string ToString() => AsString;
					public static class Determine
					{
						public const string AsString = "Instrument.Options.LoadLock.Recovery.Determine";
						public static string ToString() => AsString;
						public static class StartableHint
						{
							public const string AsString = "Instrument.Options.LoadLock.Recovery.Determine.StartableHint";
							public static string ToString() => AsString;
						}
					}
					public static class Recover
					{
						public const string AsString = "Instrument.Options.LoadLock.Recovery.Recover";
						public static string ToString() => AsString;
					}
					public static partial class ManualActions
					{
						public const string AsString = "Instrument.Options.LoadLock.Recovery.ManualActions";
						public static string ToString() => AsString;
						/// <summary>
						/// This has the same leaf name as LoadLock.Unclamp above, but its string
						/// sits two segments deeper,
						/// "Instrument.Options.LoadLock.Recovery.ManualActions.Unclamp", so the two
						/// never collide.
						/// </summary>
						public static class Unclamp
						{
							public const string AsString = "Instrument.Options.LoadLock.Recovery.ManualActions.Unclamp";
							public static string ToString() => AsString;
						}
						public static class RetractArm
						{
							public const string AsString = "Instrument.Options.LoadLock.Recovery.ManualActions.RetractArm";
							public static string ToString() => AsString;
						}
						/// <summary>
						/// Splitting on '.' gives six segments with CloseCLV last. The three manual
						/// actions share the first five segments and differ only in the final one.
						/// </summary>
						public static class CloseCLV
						{
							public const string AsString = "Instrument.Options.LoadLock.Recovery.ManualActions.CloseCLV";
							public static string ToString() => AsString;
						}
					}
				}
			}
		}
	}
}
