/*
 * Defines a tree of nested static classes whose nesting mirrors a dotted path, such as
 * Instrument.Alignments.Gun.FegC1Voltage. Each class that declares AsString holds that class's
 * full path as a string constant. Its parameterless static ToString returns the same constant, so
 * a caller can write either Gun.FegC1Voltage.AsString or Gun.FegC1Voltage.ToString() and get an
 * identical string. No class keeps any state or logic beyond these two members. The tree only
 * builds keys by scoping names inside one another, so sibling classes with the same short name
 * still produce different full paths.
 */
namespace CydaNex
{
	public static partial class Instrument
	{
		public static partial class Alignments
		{
			public static partial class Detectors
			{
				public static partial class ICE
				{
					/// <summary>
					/// The leaf path is built by joining each enclosing class name with a dot, from
					/// Instrument down to this class: Instrument, Alignments, Detectors, ICE and
					/// GainOff give the literal below. The compiler does not check this, so
					/// renaming or moving the class leaves the old path in the literal until it is
					/// edited by hand.
					/// </summary>
					public static class GainOff
					{
						/// <summary>
						/// As a const, the string is copied into calling assemblies at compile
						/// time. If this literal changes, callers built against the old value keep
						/// the old string until they are recompiled. Being const, it can also serve
						/// as a switch case label or an attribute argument, which the ToString
						/// method cannot.
						/// </summary>
						public const string AsString = "Instrument.Alignments.Detectors.ICE.GainOff";
						/// <summary>
						/// Static and parameterless, so it is reached through the type name, as in
						/// GainOff.ToString(), since these static classes can never be
						/// instantiated. It returns the constant unchanged and does no formatting,
						/// so its result always matches AsString character for character.
						/// </summary>
						public static string ToString() { return AsString; }
					}
					/// <summary>
					/// A sibling of GainOff, so the two paths share the prefix up to ICE and differ
					/// only in the final segment.
					/// </summary>
					public static class IceOffsetTable
					{
						public const string AsString = "Instrument.Alignments.Detectors.ICE.IceOffsetTable";
						public static string ToString() { return AsString; }
					}
				}
				/// <summary>
				/// TrinityT3 is both a key of its own and the parent of Trinityt3OffsetTable. Its
				/// literal stops at TrinityT3, and the child's literal extends that exact text by
				/// one segment.
				/// </summary>
				public static class TrinityT3
				{
					public const string AsString = "Instrument.Alignments.Detectors.TrinityT3";
					public static string ToString() { return AsString; }
					/// <summary>
					/// The nested class name uses a lowercase t after Trinity, while its parent
					/// uses an uppercase T. The literal copies both spellings exactly. A maintainer
					/// tidying the casing must change the class name and the literal together,
					/// because a case-sensitive comparison treats "Trinityt3" and "TrinityT3" as
					/// different keys.
					/// </summary>
					public static class Trinityt3OffsetTable
					{
						public const string AsString = "Instrument.Alignments.Detectors.TrinityT3.Trinityt3OffsetTable";
						public static string ToString() { return AsString; }
					}
				}
				/// <summary>
				/// Declared directly under Detectors rather than under ICE or TrinityT3, so its
				/// path has one segment fewer than GainOff and carries neither of those group
				/// names.
				/// </summary>
				public static class AutoContrastChangeDisabled
				{
					public const string AsString = "Instrument.Alignments.Detectors.AutoContrastChangeDisabled";
					public static string ToString() { return AsString; }
				}
			}
			/// <summary>
			/// Opens a second branch under Alignments, beside Detectors. Its path,
			/// "Instrument.Alignments.PiaUtilities", is also a prefix of both child paths below.
			/// Code that filters keys by prefix would therefore match this node together with
			/// BeamOnEdge and PiaRecorderControl.
			/// </summary>
			public static class PiaUtilities
			{
				public const string AsString = "Instrument.Alignments.PiaUtilities";
				public static string ToString() { return AsString; }
				/// <summary>
				/// The full path is the parent literal plus ".BeamOnEdge". The same rule applies to
				/// PiaRecorderControl below.
				/// </summary>
				public static class BeamOnEdge
				{
					public const string AsString = "Instrument.Alignments.PiaUtilities.BeamOnEdge";
					public static string ToString() { return AsString; }
				}
				public static class PiaRecorderControl
				{
					public const string AsString = "Instrument.Alignments.PiaUtilities.PiaRecorderControl";
					public static string ToString() { return AsString; }
				}
			}
			/// <summary>
			/// Roots the deepest chain in the tree. A pulse-processor leaf sits eight class levels
			/// below Instrument, for example
			/// Instrument.Alignments.AnalyticalData.Channels.EDS.Channel0.PulseProcessor.Kmax. Each
			/// intermediate level also declares its own AsString, so any prefix along that chain
			/// can be used as a key by itself.
			/// </summary>
			public static class AnalyticalData
			{
				public const string AsString = "Instrument.Alignments.AnalyticalData";
				public static string ToString() { return AsString; }
				/// <summary>
				/// The path stays "Instrument.Alignments.AnalyticalData.Channels". EDS below adds
				/// one segment to it, and every deeper literal in this branch begins with that
				/// longer text.
				/// </summary>
				public static class Channels
				{
					public const string AsString = "Instrument.Alignments.AnalyticalData.Channels";
					public static string ToString() { return AsString; }
					public static class EDS
					{
						public const string AsString = "Instrument.Alignments.AnalyticalData.Channels.EDS";
						public static string ToString() { return AsString; }
						/// <summary>
						/// The channel index is part of the class name and is written out in every
						/// literal below it. Copying this subtree to make another channel would
						/// mean changing both the class name and every nested literal, or the
						/// copied keys would still say Channel0.
						/// </summary>
						public static class Channel0
						{
							public const string AsString = "Instrument.Alignments.AnalyticalData.Channels.EDS.Channel0";
							public static string ToString() { return AsString; }
							/// <summary>
							/// A direct child of Channel0, so its path ends
							/// "Channel0.StaticDataConfigFilePath". It does not go through Detector
							/// or the processor groups.
							/// </summary>
							public static class StaticDataConfigFilePath
							{
								public const string AsString = "Instrument.Alignments.AnalyticalData.Channels.EDS.Channel0.StaticDataConfigFilePath";
								public static string ToString() { return AsString; }
							}
							/// <summary>
							/// Detector is a key and also the parent of Description and FrontEnd.
							/// All three paths share the prefix ending in ".Detector".
							/// </summary>
							public static class Detector
							{
								public const string AsString = "Instrument.Alignments.AnalyticalData.Channels.EDS.Channel0.Detector";
								public static string ToString() { return AsString; }
								/// <summary>
								/// Four levels of nesting have to be read to rebuild this literal:
								/// EDS, Channel0, Detector and Description. The string spells them
								/// out, so the caller never walks the nesting at run time.
								/// </summary>
								public static class Description
								{
									public const string AsString = "Instrument.Alignments.AnalyticalData.Channels.EDS.Channel0.Detector.Description";
									public static string ToString() { return AsString; }
								}
								public static class FrontEnd
								{
									public const string AsString = "Instrument.Alignments.AnalyticalData.Channels.EDS.Channel0.Detector.FrontEnd";
									public static string ToString() { return AsString; }
								}
							}
							/// <summary>
							/// A sibling of Detector and PulseProcessor under Channel0, with no
							/// children of its own.
							/// </summary>
							public static class EdsProcessorControl
							{
								public const string AsString = "Instrument.Alignments.AnalyticalData.Channels.EDS.Channel0.EdsProcessorControl";
								public static string ToString() { return AsString; }
							}
							/// <summary>
							/// Groups the largest set of leaves in this branch. Each leaf literal
							/// equals this class's literal followed by a dot and the leaf name. For
							/// Rc2 that is "...Channel0.PulseProcessor" + ".Rc2".
							/// </summary>
							public static class PulseProcessor
							{
								public const string AsString = "Instrument.Alignments.AnalyticalData.Channels.EDS.Channel0.PulseProcessor";
								public static string ToString() { return AsString; }
								public static class InputOffset
								{
									public const string AsString = "Instrument.Alignments.AnalyticalData.Channels.EDS.Channel0.PulseProcessor.InputOffset";
									public static string ToString() { return AsString; }
								}
								public static class Rc2
								{
									public const string AsString = "Instrument.Alignments.AnalyticalData.Channels.EDS.Channel0.PulseProcessor.Rc2";
									public static string ToString() { return AsString; }
								}
								/// <summary>
								/// BilateralFilterThreshold1 and BilateralFilterThreshold2 differ
								/// only in their last digit. They are separate classes with
								/// separate literals, so reading one key never reaches the other.
								/// </summary>
								public static class BilateralFilterThreshold1
								{
									public const string AsString = "Instrument.Alignments.AnalyticalData.Channels.EDS.Channel0.PulseProcessor.BilateralFilterThreshold1";
									public static string ToString() { return AsString; }
								}
								public static class BilateralFilterThreshold2
								{
									public const string AsString = "Instrument.Alignments.AnalyticalData.Channels.EDS.Channel0.PulseProcessor.BilateralFilterThreshold2";
									public static string ToString() { return AsString; }
								}
								/// <summary>
								/// FIR1Threshold and FIR2Threshold below follow the same pattern:
								/// the digit sits inside the name, and the literals keep the
								/// uppercase letters exactly as the class names have them.
								/// </summary>
								public static class FIR1Threshold
								{
									public const string AsString = "Instrument.Alignments.AnalyticalData.Channels.EDS.Channel0.PulseProcessor.FIR1Threshold";
									public static string ToString() { return AsString; }
								}
								public static class FIR2Threshold
								{
									public const string AsString = "Instrument.Alignments.AnalyticalData.Channels.EDS.Channel0.PulseProcessor.FIR2Threshold";
									public static string ToString() { return AsString; }
								}
								public static class Kmax
								{
									public const string AsString = "Instrument.Alignments.AnalyticalData.Channels.EDS.Channel0.PulseProcessor.Kmax";
									public static string ToString() { return AsString; }
								}
								/// <summary>
								/// ResetThreshold, OverflowThreshold and OverflowHoldoff are flat
								/// siblings under PulseProcessor. The shared words in their names
								/// add no extra nesting level to their paths.
								/// </summary>
								public static class ResetThreshold
								{
									public const string AsString = "Instrument.Alignments.AnalyticalData.Channels.EDS.Channel0.PulseProcessor.ResetThreshold";
									public static string ToString() { return AsString; }
								}
								public static class OverflowThreshold
								{
									public const string AsString = "Instrument.Alignments.AnalyticalData.Channels.EDS.Channel0.PulseProcessor.OverflowThreshold";
									public static string ToString() { return AsString; }
								}
								public static class OverflowHoldoff
								{
									public const string AsString = "Instrument.Alignments.AnalyticalData.Channels.EDS.Channel0.PulseProcessor.OverflowHoldoff";
									public static string ToString() { return AsString; }
								}
								/// <summary>
								/// Long names produce long literals, and nothing in this code
								/// limits their length. A consumer that stores these keys must
								/// accept strings of the full length shown here.
								/// </summary>
								public static class ResetRateBaselineCorrectionFactor
								{
									public const string AsString = "Instrument.Alignments.AnalyticalData.Channels.EDS.Channel0.PulseProcessor.ResetRateBaselineCorrectionFactor";
									public static string ToString() { return AsString; }
								}
								public static class ResetNonlinearityCorrectionSegmentWidth
								{
									public const string AsString = "Instrument.Alignments.AnalyticalData.Channels.EDS.Channel0.PulseProcessor.ResetNonlinearityCorrectionSegmentWidth";
									public static string ToString() { return AsString; }
								}
								/// <summary>
								/// ResetNonlinearityCorrectionValues and
								/// ResetNonlinearityCorrectionSegmentWidth above share a long
								/// common prefix. They still differ in the last segment, so each is
								/// a distinct key.
								/// </summary>
								public static class ResetNonlinearityCorrectionValues
								{
									public const string AsString = "Instrument.Alignments.AnalyticalData.Channels.EDS.Channel0.PulseProcessor.ResetNonlinearityCorrectionValues";
									public static string ToString() { return AsString; }
								}
								/// <summary>
								/// BiasCompensationGainI, BiasCompensationGainP and
								/// BiasCompensationInterval are three separate leaves. The final
								/// capital letter alone separates the first two literals.
								/// </summary>
								public static class BiasCompensationGainI
								{
									public const string AsString = "Instrument.Alignments.AnalyticalData.Channels.EDS.Channel0.PulseProcessor.BiasCompensationGainI";
									public static string ToString() { return AsString; }
								}
								public static class BiasCompensationGainP
								{
									public const string AsString = "Instrument.Alignments.AnalyticalData.Channels.EDS.Channel0.PulseProcessor.BiasCompensationGainP";
									public static string ToString() { return AsString; }
								}
								public static class BiasCompensationInterval
								{
									public const string AsString = "Instrument.Alignments.AnalyticalData.Channels.EDS.Channel0.PulseProcessor.BiasCompensationInterval";
									public static string ToString() { return AsString; }
								}
								/// <summary>
								/// The BilatMin and FIR1Min leaves come in matching Interval and
								/// ZeroComp pairs. Each pair is spelled out in full in its own
								/// literal, with no shared constant to build it from.
								/// </summary>
								public static class BilatMinInterval
								{
									public const string AsString = "Instrument.Alignments.AnalyticalData.Channels.EDS.Channel0.PulseProcessor.BilatMinInterval";
									public static string ToString() { return AsString; }
								}
								public static class BilatMinZeroComp
								{
									public const string AsString = "Instrument.Alignments.AnalyticalData.Channels.EDS.Channel0.PulseProcessor.BilatMinZeroComp";
									public static string ToString() { return AsString; }
								}
								public static class FIR1MinInterval
								{
									public const string AsString = "Instrument.Alignments.AnalyticalData.Channels.EDS.Channel0.PulseProcessor.FIR1MinInterval";
									public static string ToString() { return AsString; }
								}
								public static class FIR1MinZeroComp
								{
									public const string AsString = "Instrument.Alignments.AnalyticalData.Channels.EDS.Channel0.PulseProcessor.FIR1MinZeroComp";
									public static string ToString() { return AsString; }
								}
								/// <summary>
								/// The last pulse-processor leaf. Its literal ends in "SlopeKmin3",
								/// with the digit kept as part of the name.
								/// </summary>
								public static class SlopeKmin3
								{
									public const string AsString = "Instrument.Alignments.AnalyticalData.Channels.EDS.Channel0.PulseProcessor.SlopeKmin3";
									public static string ToString() { return AsString; }
								}
							}
							/// <summary>
							/// Back up one level to Channel0. PostProcessor's children therefore
							/// share the prefix ending in ".PostProcessor", not ".PulseProcessor",
							/// even though the two words look alike.
							/// </summary>
							public static class PostProcessor
							{
								public const string AsString = "Instrument.Alignments.AnalyticalData.Channels.EDS.Channel0.PostProcessor";
								public static string ToString() { return AsString; }
								public static class EnergyGain
								{
									public const string AsString = "Instrument.Alignments.AnalyticalData.Channels.EDS.Channel0.PostProcessor.EnergyGain";
									public static string ToString() { return AsString; }
								}
								public static class EnergyOffset
								{
									public const string AsString = "Instrument.Alignments.AnalyticalData.Channels.EDS.Channel0.PostProcessor.EnergyOffset";
									public static string ToString() { return AsString; }
								}
								/// <summary>
								/// KminL and KminR differ only in their final letter. Like every
								/// literal here they must be matched exactly, not by a common stem.
								/// </summary>
								public static class KminL
								{
									public const string AsString = "Instrument.Alignments.AnalyticalData.Channels.EDS.Channel0.PostProcessor.KminL";
									public static string ToString() { return AsString; }
								}
								public static class KminR
								{
									public const string AsString = "Instrument.Alignments.AnalyticalData.Channels.EDS.Channel0.PostProcessor.KminR";
									public static string ToString() { return AsString; }
								}
								/// <summary>
								/// The path ends in "PostProcessor.PulseWidthMax". A search for
								/// "PulseProcessor" does not find it, even though "Pulse" appears
								/// in the name.
								/// </summary>
								public static class PulseWidthMax
								{
									public const string AsString = "Instrument.Alignments.AnalyticalData.Channels.EDS.Channel0.PostProcessor.PulseWidthMax";
									public static string ToString() { return AsString; }
								}
							}
							/// <summary>
							/// A direct child of Channel0. The trailing 2 is part of the class name
							/// and is copied unchanged into the literal.
							/// </summary>
							public static class RawEdsData2
							{
								public const string AsString = "Instrument.Alignments.AnalyticalData.Channels.EDS.Channel0.RawEdsData2";
								public static string ToString() { return AsString; }
							}
						}
					}
				}
			}
			/// <summary>
			/// Opens the largest flat group in the tree. Most of its children are leaves sitting
			/// directly under Gun, so their paths are "Instrument.Alignments.Gun." followed by the
			/// class name, with no further grouping even where the names share a prefix.
			/// </summary>
			public static class Gun
			{
				public const string AsString = "Instrument.Alignments.Gun";
				public static string ToString() { return AsString; }
				/// <summary>
				/// "FegCoulombTubeVoltage" is one path segment. The Feg prefix is part of the name
				/// and does not create a Feg level in the path.
				/// </summary>
				public static class FegCoulombTubeVoltage
				{
					public const string AsString = "Instrument.Alignments.Gun.FegCoulombTubeVoltage";
					public static string ToString() { return AsString; }
				}
				/// <summary>
				/// The Fib-prefixed leaves here are also flat siblings under Gun. Code that wants
				/// all of them must match on the name inside the last segment, because the path has
				/// no Fib level to match on.
				/// </summary>
				public static class FibGunControl
				{
					public const string AsString = "Instrument.Alignments.Gun.FibGunControl";
					public static string ToString() { return AsString; }
				}
				public static class FibHVModuleExtractor
				{
					public const string AsString = "Instrument.Alignments.Gun.FibHVModuleExtractor";
					public static string ToString() { return AsString; }
				}
				public static class FibHVModuleLens1A
				{
					public const string AsString = "Instrument.Alignments.Gun.FibHVModuleLens1A";
					public static string ToString() { return AsString; }
				}
				public static class FibHVModuleLens2
				{
					public const string AsString = "Instrument.Alignments.Gun.FibHVModuleLens2";
					public static string ToString() { return AsString; }
				}
				public static class FibHVModuleAcceleration
				{
					public const string AsString = "Instrument.Alignments.Gun.FibHVModuleAcceleration";
					public static string ToString() { return AsString; }
				}
				public static class FibGunInterlockFault
				{
					public const string AsString = "Instrument.Alignments.Gun.FibGunInterlockFault";
					public static string ToString() { return AsString; }
				}
				public static class FibLensInterlockFault
				{
					public const string AsString = "Instrument.Alignments.Gun.FibLensInterlockFault";
					public static string ToString() { return AsString; }
				}
				public static class FibSourceOff
				{
					public const string AsString = "Instrument.Alignments.Gun.FibSourceOff";
					public static string ToString() { return AsString; }
				}
				public static class FibLowerExtractorModeIsOn
				{
					public const string AsString = "Instrument.Alignments.Gun.FibLowerExtractorModeIsOn";
					public static string ToString() { return AsString; }
				}
				public static class FibSuppressorControllable
				{
					public const string AsString = "Instrument.Alignments.Gun.FibSuppressorControllable";
					public static string ToString() { return AsString; }
				}
				public static class FibHVModuleBoosterGndSwitch
				{
					public const string AsString = "Instrument.Alignments.Gun.FibHVModuleBoosterGndSwitch";
					public static string ToString() { return AsString; }
				}
				public static class FibHVModuleBooster
				{
					public const string AsString = "Instrument.Alignments.Gun.FibHVModuleBooster";
					public static string ToString() { return AsString; }
				}
				public static class FibHighVoltageUseCase
				{
					public const string AsString = "Instrument.Alignments.Gun.FibHighVoltageUseCase";
					public static string ToString() { return AsString; }
				}
				public static class FibBeamIsOnUseCase
				{
					public const string AsString = "Instrument.Alignments.Gun.FibBeamIsOnUseCase";
					public static string ToString() { return AsString; }
				}
				public static class FibInstalledNew
				{
					public const string AsString = "Instrument.Alignments.Gun.FibInstalledNew";
					public static string ToString() { return AsString; }
				}
				/// <summary>
				/// FibSourceSerialNumber and FibSourceLastReplacementMotivation below are plain
				/// leaves like the rest. Only the key names are defined here, not the type or
				/// format of whatever value a key refers to.
				/// </summary>
				public static class FibSourceSerialNumber
				{
					public const string AsString = "Instrument.Alignments.Gun.FibSourceSerialNumber";
					public static string ToString() { return AsString; }
				}
				public static class FibSourceLastReplacementMotivation
				{
					public const string AsString = "Instrument.Alignments.Gun.FibSourceLastReplacementMotivation";
					public static string ToString() { return AsString; }
				}
				public static class FegTimeToGo
				{
					public const string AsString = "Instrument.Alignments.Gun.FegTimeToGo";
					public static string ToString() { return AsString; }
				}
				public static class FegFilamentTimer
				{
					public const string AsString = "Instrument.Alignments.Gun.FegFilamentTimer";
					public static string ToString() { return AsString; }
				}
				public static class FegC1SupplyIsOn
				{
					public const string AsString = "Instrument.Alignments.Gun.FegC1SupplyIsOn";
					public static string ToString() { return AsString; }
				}
				/// <summary>
				/// One of two Gun children that have a nested class, so this node is both a key and
				/// a parent.
				/// </summary>
				public static class FegForcedStartType
				{
					public const string AsString = "Instrument.Alignments.Gun.FegForcedStartType";
					public static string ToString() { return AsString; }
					/// <summary>
					/// The short name AvailableStates also appears under FegStateMachine. Nesting
					/// keeps them apart: this one resolves to
					/// "...Gun.FegForcedStartType.AvailableStates" and the other to
					/// "...Gun.FegStateMachine.AvailableStates". Code must refer to each through
					/// its parent, for example FegStateMachine.AvailableStates.AsString.
					/// </summary>
					public static class AvailableStates
					{
						public const string AsString = "Instrument.Alignments.Gun.FegForcedStartType.AvailableStates";
						public static string ToString() { return AsString; }
					}
				}
				public static class FegStateMachine
				{
					public const string AsString = "Instrument.Alignments.Gun.FegStateMachine";
					public static string ToString() { return AsString; }
					/// <summary>
					/// Same short name as the class under FegForcedStartType, but a different full
					/// path. Swapping the two parents would silently change which key is returned.
					/// </summary>
					public static class AvailableStates
					{
						public const string AsString = "Instrument.Alignments.Gun.FegStateMachine.AvailableStates";
						public static string ToString() { return AsString; }
					}
				}
				public static class FegEmissionOff
				{
					public const string AsString = "Instrument.Alignments.Gun.FegEmissionOff";
					public static string ToString() { return AsString; }
				}
				/// <summary>
				/// DirectHTValueForConditioning here and FegDirectHTValueForConditioning further
				/// down are separate classes with separate literals. One prefix changes the whole
				/// string, so they are two distinct keys.
				/// </summary>
				public static class DirectHTValueForConditioning
				{
					public const string AsString = "Instrument.Alignments.Gun.DirectHTValueForConditioning";
					public static string ToString() { return AsString; }
				}
				public static class FegExtractorVoltage
				{
					public const string AsString = "Instrument.Alignments.Gun.FegExtractorVoltage";
					public static string ToString() { return AsString; }
				}
				public static class FegSuppressorVoltage
				{
					public const string AsString = "Instrument.Alignments.Gun.FegSuppressorVoltage";
					public static string ToString() { return AsString; }
				}
				public static class FegFilamentCurrent
				{
					public const string AsString = "Instrument.Alignments.Gun.FegFilamentCurrent";
					public static string ToString() { return AsString; }
				}
				public static class FegDirectHTValueForConditioning
				{
					public const string AsString = "Instrument.Alignments.Gun.FegDirectHTValueForConditioning";
					public static string ToString() { return AsString; }
				}
				public static class FegDirectHTOnOffElement
				{
					public const string AsString = "Instrument.Alignments.Gun.FegDirectHTOnOffElement";
					public static string ToString() { return AsString; }
				}
				public static class FegCoulombTubeOnOffElement
				{
					public const string AsString = "Instrument.Alignments.Gun.FegCoulombTubeOnOffElement";
					public static string ToString() { return AsString; }
				}
				public static class FegC1Voltage
				{
					public const string AsString = "Instrument.Alignments.Gun.FegC1Voltage";
					public static string ToString() { return AsString; }
				}
				/// <summary>
				/// The Saved and Operate entries come in parallel sets for Extractor, Suppressor
				/// and Filament. Each combination has its own leaf and literal, for example
				/// "...Gun.FegExtractorSavedValue" versus "...Gun.FegExtractorOperateValue".
				/// </summary>
				public static class FegExtractorSavedValue
				{
					public const string AsString = "Instrument.Alignments.Gun.FegExtractorSavedValue";
					public static string ToString() { return AsString; }
				}
				public static class FegSuppressorSavedValue
				{
					public const string AsString = "Instrument.Alignments.Gun.FegSuppressorSavedValue";
					public static string ToString() { return AsString; }
				}
				public static class FegFilamentSavedValue
				{
					public const string AsString = "Instrument.Alignments.Gun.FegFilamentSavedValue";
					public static string ToString() { return AsString; }
				}
				public static class FegExtractorOperateValue
				{
					public const string AsString = "Instrument.Alignments.Gun.FegExtractorOperateValue";
					public static string ToString() { return AsString; }
				}
				public static class FegSuppressorOperateValue
				{
					public const string AsString = "Instrument.Alignments.Gun.FegSuppressorOperateValue";
					public static string ToString() { return AsString; }
				}
				public static class FegFilamentOperateValue
				{
					public const string AsString = "Instrument.Alignments.Gun.FegFilamentOperateValue";
					public static string ToString() { return AsString; }
				}
				/// <summary>
				/// FegFilamentTimerResetAction is its own key, separate from FegFilamentTimer
				/// above. One name containing the other has no effect on their paths.
				/// </summary>
				public static class FegFilamentTimerResetAction
				{
					public const string AsString = "Instrument.Alignments.Gun.FegFilamentTimerResetAction";
					public static string ToString() { return AsString; }
				}
				public static class FegExtractorRampSpeed
				{
					public const string AsString = "Instrument.Alignments.Gun.FegExtractorRampSpeed";
					public static string ToString() { return AsString; }
				}
				public static class FegRestartAction
				{
					public const string AsString = "Instrument.Alignments.Gun.FegRestartAction";
					public static string ToString() { return AsString; }
				}
				/// <summary>
				/// The A1, A2, A3, E1 and E2 names recur across several families below: SupplyIsOn,
				/// Voltage, ReadVoltage and AlignDelta. Every combination is a separate flat leaf
				/// under Gun, so, for example, FegA1Voltage and FegA1ReadVoltage are two different
				/// keys.
				/// </summary>
				public static class FegA1SupplyIsOn
				{
					public const string AsString = "Instrument.Alignments.Gun.FegA1SupplyIsOn";
					public static string ToString() { return AsString; }
				}
				public static class FegA2SupplyIsOn
				{
					public const string AsString = "Instrument.Alignments.Gun.FegA2SupplyIsOn";
					public static string ToString() { return AsString; }
				}
				public static class FegA3SupplyIsOn
				{
					public const string AsString = "Instrument.Alignments.Gun.FegA3SupplyIsOn";
					public static string ToString() { return AsString; }
				}
				public static class FegE1SupplyIsOn
				{
					public const string AsString = "Instrument.Alignments.Gun.FegE1SupplyIsOn";
					public static string ToString() { return AsString; }
				}
				public static class FegE2SupplyIsOn
				{
					public const string AsString = "Instrument.Alignments.Gun.FegE2SupplyIsOn";
					public static string ToString() { return AsString; }
				}
				/// <summary>
				/// IsElectrodeDirectMode has no Feg prefix but sits in the same flat list. Its path
				/// is "Instrument.Alignments.Gun.IsElectrodeDirectMode".
				/// </summary>
				public static class IsElectrodeDirectMode
				{
					public const string AsString = "Instrument.Alignments.Gun.IsElectrodeDirectMode";
					public static string ToString() { return AsString; }
				}
				public static class FegA1Voltage
				{
					public const string AsString = "Instrument.Alignments.Gun.FegA1Voltage";
					public static string ToString() { return AsString; }
				}
				public static class FegA2Voltage
				{
					public const string AsString = "Instrument.Alignments.Gun.FegA2Voltage";
					public static string ToString() { return AsString; }
				}
				public static class FegA3Voltage
				{
					public const string AsString = "Instrument.Alignments.Gun.FegA3Voltage";
					public static string ToString() { return AsString; }
				}
				public static class FegE1Voltage
				{
					public const string AsString = "Instrument.Alignments.Gun.FegE1Voltage";
					public static string ToString() { return AsString; }
				}
				public static class FegE2Voltage
				{
					public const string AsString = "Instrument.Alignments.Gun.FegE2Voltage";
					public static string ToString() { return AsString; }
				}
				/// <summary>
				/// The ReadVoltage leaves mirror the Voltage leaves above them name for name. The
				/// only difference in each literal is the inserted word Read.
				/// </summary>
				public static class FegA1ReadVoltage
				{
					public const string AsString = "Instrument.Alignments.Gun.FegA1ReadVoltage";
					public static string ToString() { return AsString; }
				}
				public static class FegA2ReadVoltage
				{
					public const string AsString = "Instrument.Alignments.Gun.FegA2ReadVoltage";
					public static string ToString() { return AsString; }
				}
				public static class FegA3ReadVoltage
				{
					public const string AsString = "Instrument.Alignments.Gun.FegA3ReadVoltage";
					public static string ToString() { return AsString; }
				}
				public static class FegE1ReadVoltage
				{
					public const string AsString = "Instrument.Alignments.Gun.FegE1ReadVoltage";
					public static string ToString() { return AsString; }
				}
				public static class FegE2ReadVoltage
				{
					public const string AsString = "Instrument.Alignments.Gun.FegE2ReadVoltage";
					public static string ToString() { return AsString; }
				}
				public static class CompoundLensFocusingMode
				{
					public const string AsString = "Instrument.Alignments.Gun.CompoundLensFocusingMode";
					public static string ToString() { return AsString; }
				}
				public static class HRExcitation
				{
					public const string AsString = "Instrument.Alignments.Gun.HRExcitation";
					public static string ToString() { return AsString; }
				}
				/// <summary>
				/// AlignDeltaHRExc is a leaf of its own, beside HRExcitation above. Although both
				/// names refer to HR, the nesting does not link them.
				/// </summary>
				public static class AlignDeltaHRExc
				{
					public const string AsString = "Instrument.Alignments.Gun.AlignDeltaHRExc";
					public static string ToString() { return AsString; }
				}
				public static class GunDeflectionUpperSecondaryFwd
				{
					public const string AsString = "Instrument.Alignments.Gun.GunDeflectionUpperSecondaryFwd";
					public static string ToString() { return AsString; }
				}
				/// <summary>
				/// The AlignDelta leaves put the electrode name at the end, as in AlignDeltaA1. The
				/// Feg leaves put it in the middle, as in FegA1Voltage, so a single pattern does
				/// not match both families.
				/// </summary>
				public static class AlignDeltaA1
				{
					public const string AsString = "Instrument.Alignments.Gun.AlignDeltaA1";
					public static string ToString() { return AsString; }
				}
				public static class AlignDeltaA2
				{
					public const string AsString = "Instrument.Alignments.Gun.AlignDeltaA2";
					public static string ToString() { return AsString; }
				}
				public static class AlignDeltaA3
				{
					public const string AsString = "Instrument.Alignments.Gun.AlignDeltaA3";
					public static string ToString() { return AsString; }
				}
				public static class AlignDeltaE1
				{
					public const string AsString = "Instrument.Alignments.Gun.AlignDeltaE1";
					public static string ToString() { return AsString; }
				}
				public static class AlignDeltaE2
				{
					public const string AsString = "Instrument.Alignments.Gun.AlignDeltaE2";
					public static string ToString() { return AsString; }
				}
				/// <summary>
				/// FegC0Voltage uses the C0 name with the Feg prefix, while the C0Scan leaves below
				/// use no prefix. All of them are still direct children of Gun.
				/// </summary>
				public static class FegC0Voltage
				{
					public const string AsString = "Instrument.Alignments.Gun.FegC0Voltage";
					public static string ToString() { return AsString; }
				}
				/// <summary>
				/// The C0Scan leaves are flat siblings under Gun rather than children of a C0
				/// class. Each path is therefore "Instrument.Alignments.Gun.C0Scan..." with no
				/// extra level between Gun and the name.
				/// </summary>
				public static class C0ScanFrameStep
				{
					public const string AsString = "Instrument.Alignments.Gun.C0ScanFrameStep";
					public static string ToString() { return AsString; }
				}
				public static class C0ScanLineStep
				{
					public const string AsString = "Instrument.Alignments.Gun.C0ScanLineStep";
					public static string ToString() { return AsString; }
				}
				public static class C0ScanHeight
				{
					public const string AsString = "Instrument.Alignments.Gun.C0ScanHeight";
					public static string ToString() { return AsString; }
				}
				public static class C0ScanWidth
				{
					public const string AsString = "Instrument.Alignments.Gun.C0ScanWidth";
					public static string ToString() { return AsString; }
				}
				public static class C0ScanAction
				{
					public const string AsString = "Instrument.Alignments.Gun.C0ScanAction";
					public static string ToString() { return AsString; }
				}
				public static class C0ScanDelay
				{
					public const string AsString = "Instrument.Alignments.Gun.C0ScanDelay";
					public static string ToString() { return AsString; }
				}
				public static class C0ScanDwellTime
				{
					public const string AsString = "Instrument.Alignments.Gun.C0ScanDwellTime";
					public static string ToString() { return AsString; }
				}
				/// <summary>
				/// ATubeVoltage and HTCurrent close the Gun group. Like every Gun leaf, their
				/// literals have exactly four dotted segments.
				/// </summary>
				public static class ATubeVoltage
				{
					public const string AsString = "Instrument.Alignments.Gun.ATubeVoltage";
					public static string ToString() { return AsString; }
				}
				public static class HTCurrent
				{
					public const string AsString = "Instrument.Alignments.Gun.HTCurrent";
					public static string ToString() { return AsString; }
				}
			}
			public static partial class IonOptics
			{
				/// <summary>
				/// IonOptics is both a key and the parent of the leaves below. Its literal is the
				/// prefix every ion-optics path starts with.
				/// </summary>
				public const string AsString = "Instrument.Alignments.IonOptics";
				public static string ToString() { return AsString; }
				/// <summary>
				/// BeamShiftInitX and BeamShiftInitY are separate from BeamShiftX and BeamShiftY
				/// further down. Their literals differ by the word Init.
				/// </summary>
				public static class BeamShiftInitX
				{
					public const string AsString = "Instrument.Alignments.IonOptics.BeamShiftInitX";
					public static string ToString() { return AsString; }
				}
				public static class BeamShiftInitY
				{
					public const string AsString = "Instrument.Alignments.IonOptics.BeamShiftInitY";
					public static string ToString() { return AsString; }
				}
				/// <summary>
				/// The MultiplexerStateSelector leaves for BeamShift, BeamStigmator and BeamWD are
				/// three flat siblings. The shared ending does not create a shared level in the
				/// path.
				/// </summary>
				public static class BeamShiftMultiplexerStateSelector
				{
					public const string AsString = "Instrument.Alignments.IonOptics.BeamShiftMultiplexerStateSelector";
					public static string ToString() { return AsString; }
				}
				public static class BeamShiftX
				{
					public const string AsString = "Instrument.Alignments.IonOptics.BeamShiftX";
					public static string ToString() { return AsString; }
				}
				public static class BeamShiftY
				{
					public const string AsString = "Instrument.Alignments.IonOptics.BeamShiftY";
					public static string ToString() { return AsString; }
				}
				public static class BeamStigmatorMultiplexerStateSelector
				{
					public const string AsString = "Instrument.Alignments.IonOptics.BeamStigmatorMultiplexerStateSelector";
					public static string ToString() { return AsString; }
				}
				public static class BeamWDMultiplexerStateSelector
				{
					public const string AsString = "Instrument.Alignments.IonOptics.BeamWDMultiplexerStateSelector";
					public static string ToString() { return AsString; }
				}
				/// <summary>
				/// Underscores in names such as BSCorrX_FIB are copied into the literal unchanged.
				/// The path separator is only the dot, so an underscore never splits a segment.
				/// </summary>
				public static class BSCorrX_FIB
				{
					public const string AsString = "Instrument.Alignments.IonOptics.BSCorrX_FIB";
					public static string ToString() { return AsString; }
				}
				public static class BSCorrY_FIB
				{
					public const string AsString = "Instrument.Alignments.IonOptics.BSCorrY_FIB";
					public static string ToString() { return AsString; }
				}
				public static class BSCorr_Table
				{
					public const string AsString = "Instrument.Alignments.IonOptics.BSCorr_Table";
					public static string ToString() { return AsString; }
				}
				public static class DeltaV2_FIB_WDCorrected
				{
					public const string AsString = "Instrument.Alignments.IonOptics.DeltaV2_FIB_WDCorrected";
					public static string ToString() { return AsString; }
				}
				public static class IBeamScanFieldX
				{
					public const string AsString = "Instrument.Alignments.IonOptics.IBeamScanFieldX";
					public static string ToString() { return AsString; }
				}
				public static class IonEucentricWD
				{
					public const string AsString = "Instrument.Alignments.IonOptics.IonEucentricWD";
					public static string ToString() { return AsString; }
				}
				/// <summary>
				/// The digits at the end of LoadAlignment210 are part of the class name and appear
				/// as-is in the literal.
				/// </summary>
				public static class LoadAlignment210
				{
					public const string AsString = "Instrument.Alignments.IonOptics.LoadAlignment210";
					public static string ToString() { return AsString; }
				}
				/// <summary>
				/// L2Wobbler_FIB_Ampl and L2WobblerOnControllable share a stem but are separate
				/// leaves. One has underscores and the other does not, so the spellings must be
				/// matched exactly.
				/// </summary>
				public static class L2Wobbler_FIB_Ampl
				{
					public const string AsString = "Instrument.Alignments.IonOptics.L2Wobbler_FIB_Ampl";
					public static string ToString() { return AsString; }
				}
				public static class L2WobblerOnControllable
				{
					public const string AsString = "Instrument.Alignments.IonOptics.L2WobblerOnControllable";
					public static string ToString() { return AsString; }
				}
				public static class MagnificationFilterIndex
				{
					public const string AsString = "Instrument.Alignments.IonOptics.MagnificationFilterIndex";
					public static string ToString() { return AsString; }
				}
				public static class MdAlignAngle
				{
					public const string AsString = "Instrument.Alignments.IonOptics.MdAlignAngle";
					public static string ToString() { return AsString; }
				}
				/// <summary>
				/// MdGRMaxVoltX and MdGRMaxVoltY are a pair differing only in their last letter.
				/// The four MdOCTU_Rotator leaves below differ only in their two-letter suffixes.
				/// </summary>
				public static class MdGRMaxVoltX
				{
					public const string AsString = "Instrument.Alignments.IonOptics.MdGRMaxVoltX";
					public static string ToString() { return AsString; }
				}
				public static class MdGRMaxVoltY
				{
					public const string AsString = "Instrument.Alignments.IonOptics.MdGRMaxVoltY";
					public static string ToString() { return AsString; }
				}
				public static class MdOCTU_Rotator_mfx
				{
					public const string AsString = "Instrument.Alignments.IonOptics.MdOCTU_Rotator_mfx";
					public static string ToString() { return AsString; }
				}
				public static class MdOCTU_Rotator_mfy
				{
					public const string AsString = "Instrument.Alignments.IonOptics.MdOCTU_Rotator_mfy";
					public static string ToString() { return AsString; }
				}
				public static class MdOCTU_Rotator_mlx
				{
					public const string AsString = "Instrument.Alignments.IonOptics.MdOCTU_Rotator_mlx";
					public static string ToString() { return AsString; }
				}
				public static class MdOCTU_Rotator_mly
				{
					public const string AsString = "Instrument.Alignments.IonOptics.MdOCTU_Rotator_mly";
					public static string ToString() { return AsString; }
				}
				public static class MdOrthoAngle
				{
					public const string AsString = "Instrument.Alignments.IonOptics.MdOrthoAngle";
					public static string ToString() { return AsString; }
				}
				/// <summary>
				/// The three PolePieceLowkVProtection leaves share a prefix but are flat siblings.
				/// Each is reached by its full name, for example
				/// IonOptics.PolePieceLowkVProtection_MaxFOVUser.AsString.
				/// </summary>
				public static class PolePieceLowkVProtection_Active
				{
					public const string AsString = "Instrument.Alignments.IonOptics.PolePieceLowkVProtection_Active";
					public static string ToString() { return AsString; }
				}
				public static class PolePieceLowkVProtection_MaxFOVAlignment_FIB
				{
					public const string AsString = "Instrument.Alignments.IonOptics.PolePieceLowkVProtection_MaxFOVAlignment_FIB";
					public static string ToString() { return AsString; }
				}
				public static class PolePieceLowkVProtection_MaxFOVUser
				{
					public const string AsString = "Instrument.Alignments.IonOptics.PolePieceLowkVProtection_MaxFOVUser";
					public static string ToString() { return AsString; }
				}
				/// <summary>
				/// The last leaf in the tree. Like every class that defines AsString here, its
				/// literal is the dotted chain of enclosing class names, ending with
				/// QuadBalanceAE_FIB.
				/// </summary>
				public static class QuadBalanceAE_FIB
				{
					public const string AsString = "Instrument.Alignments.IonOptics.QuadBalanceAE_FIB";
					public static string ToString() { return AsString; }
				}
			}
		}
	}
}
