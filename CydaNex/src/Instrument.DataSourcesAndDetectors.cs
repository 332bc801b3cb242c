/*
 * Builds a tree of nested static classes that spell out dotted path strings for instrument data
 * sources and detectors, starting at "Instrument". Each node pairs a const AsString with a static
 * ToString() that returns it, so callers can use the constant where C# needs a compile-time value,
 * or call the method. A node's string is its parent's string, a dot, and the node's own class
 * name, so the C# access path Instrument.Detectors.IR reads exactly like the text it yields. No
 * node holds mutable state or needs any call order; the only logic is returning constants.
 */
namespace CydaNex
{
	public static partial class Instrument
	{
		public static partial class DataSources
		{
			public static partial class DataSource6
			{
				public static partial class AutoLevels
				{
					public static partial class Brightness
					{
						/// <summary>
						/// Returns this class's AsString rather than a literal, so the text has one
						/// source. Being static, it is called on the type, as in
						/// Instrument.DataSources.DataSource6.AutoLevels.Brightness.ToString(); a
						/// static class has no instances to call it on.
						/// </summary>
						public static string ToString() => AsString;
					}

					/// <summary>
					/// The leaf name Gain recurs under many parents in this tree, so only the full
					/// text tells them apart. This one yields the DataSource6.AutoLevels form,
					/// while DataSource7 has both DataSource7.Gain and DataSource7.AutoLevels.Gain.
					/// Code that compares names must use AsString, not the bare class name.
					/// </summary>
					public static class Gain
					{
						/// <summary>
						/// A const string is copied into each assembly that reads it at compile
						/// time. An edit here reaches callers in other assemblies only after they
						/// are rebuilt. The text must stay the parent path plus ".Gain" to keep the
						/// parent-plus-name rule.
						/// </summary>
						public const string AsString = "Instrument.DataSources.DataSource6.AutoLevels.Gain";
						/// <summary>
						/// typeof(Gain).ToString() would not give this text. The runtime type name
						/// carries the namespace and uses '+' between nested types:
						/// CydaNex.Instrument+DataSources+DataSource6+AutoLevels+Gain. Use this
						/// method or AsString for the dotted form.
						/// </summary>
						public static string ToString() => AsString;
					}

					public static class Offset
					{
						/// <summary>
						/// Same rule as its sibling: the DataSource6.AutoLevels prefix followed by
						/// ".Offset". Leaving out the AutoLevels segment would make this text look
						/// like a direct child of DataSource6.
						/// </summary>
						public const string AsString = "Instrument.DataSources.DataSource6.AutoLevels.Offset";
						public static string ToString() => AsString;
					}
				}

				/// <summary>
				/// GrabFrame, CompleteFrame and StartableHint sit directly under DataSource6, not
				/// under AutoLevels. Their strings therefore have one segment fewer than the
				/// AutoLevels entries above: five segments against six.
				/// </summary>
				public static class GrabFrame
				{
					public const string AsString = "Instrument.DataSources.DataSource6.GrabFrame";
					public static string ToString() => AsString;
				}

				public static class CompleteFrame
				{
					/// <summary>
					/// Follows the DataSource6 prefix plus the class name. DataSource7 and
					/// DataSource8 each declare a CompleteFrame whose text differs from this one
					/// only in the source number.
					/// </summary>
					public const string AsString = "Instrument.DataSources.DataSource6.CompleteFrame";
					public static string ToString() => AsString;
				}

				public static class StartableHint
				{
					/// <summary>
					/// StartableHint is a direct child of DataSource6, so its string is four
					/// segments long, ending in ".StartableHint".
					/// </summary>
					public const string AsString = "Instrument.DataSources.DataSource6.StartableHint";
					public static string ToString() => AsString;
				}
			}

			/// <summary>
			/// DataSource7 and DataSource8 declare the same nested classes with the same names.
			/// Their strings differ only in the DataSource7 or DataSource8 segment, so adding or
			/// renaming a node in one and not the other breaks that one-to-one match.
			/// </summary>
			public static class DataSource7
			{
				/// <summary>
				/// DataSource7 carries its own path, so the root of this subtree can be passed on
				/// its own. Each child string starts with this exact value followed by a dot.
				/// </summary>
				public const string AsString = "Instrument.DataSources.DataSource7";
				/// <summary>
				/// AsString and ToString() give the same text. Only the constant can be used as an
				/// attribute argument, a case label or the value of another const field. The method
				/// suits code that expects a call.
				/// </summary>
				public static string ToString() => AsString;

				/// <summary>
				/// First-level child of DataSource7; its text is the DataSource7 path plus
				/// ".ImageSource".
				/// </summary>
				public static class ImageSource
				{
					public const string AsString = "Instrument.DataSources.DataSource7.ImageSource";
					public static string ToString() => AsString;
				}

				/// <summary>
				/// Top-level Gain of DataSource7. It is a different node from AutoLevels.Gain
				/// further down, whose text has the extra AutoLevels segment between DataSource7
				/// and Gain.
				/// </summary>
				public static class Gain
				{
					public const string AsString = "Instrument.DataSources.DataSource7.Gain";
					public static string ToString() => AsString;
				}

				public static class Offset
				{
					public const string AsString = "Instrument.DataSources.DataSource7.Offset";
					public static string ToString() => AsString;
				}

				/// <summary>
				/// Filter and the three FilterPreset classes are siblings, not parent and children.
				/// The preset strings therefore have no Filter segment, for example
				/// Instrument.DataSources.DataSource7.FilterPresetFullFrame.
				/// </summary>
				public static class Filter
				{
					public const string AsString = "Instrument.DataSources.DataSource7.Filter";
					public static string ToString() => AsString;
				}

				public static class FilterPresetFullFrame
				{
					public const string AsString = "Instrument.DataSources.DataSource7.FilterPresetFullFrame";
					public static string ToString() => AsString;
				}

				/// <summary>
				/// The preset name is one segment as written, with no dots inside. Splitting this
				/// text on '.' gives four parts, the last being FilterPresetReducedArea.
				/// </summary>
				public static class FilterPresetReducedArea
				{
					public const string AsString = "Instrument.DataSources.DataSource7.FilterPresetReducedArea";
					public static string ToString() => AsString;
				}

				public static class FilterPresetRealTimeMonitor
				{
					public const string AsString = "Instrument.DataSources.DataSource7.FilterPresetRealTimeMonitor";
					public static string ToString() => AsString;
				}

				/// <summary>
				/// LUT has its own string and is also the parent of three Digital nodes. Their
				/// texts extend it: the LUT path plus ".DigitalGamma" gives
				/// Instrument.DataSources.DataSource7.LUT.DigitalGamma.
				/// </summary>
				public static class LUT
				{
					public const string AsString = "Instrument.DataSources.DataSource7.LUT";
					public static string ToString() => AsString;

					/// <summary>
					/// Digital nodes hang under LUT, not directly under DataSource7, so they sit
					/// five segments deep.
					/// </summary>
					public static class DigitalBrightness
					{
						public const string AsString = "Instrument.DataSources.DataSource7.LUT.DigitalBrightness";
						public static string ToString() => AsString;
					}

					public static class DigitalContrast
					{
						public const string AsString = "Instrument.DataSources.DataSource7.LUT.DigitalContrast";
						public static string ToString() => AsString;
					}

					public static class DigitalGamma
					{
						public const string AsString = "Instrument.DataSources.DataSource7.LUT.DigitalGamma";
						public static string ToString() => AsString;
					}
				}

				/// <summary>
				/// AutoLevels has its own string plus ten child nodes. The setpoints and the CDF
				/// bounds come as Upper/Lower pairs, each half a separate class with its own text.
				/// </summary>
				public static class AutoLevels
				{
					public const string AsString = "Instrument.DataSources.DataSource7.AutoLevels";
					public static string ToString() => AsString;

					/// <summary>
					/// Enable and FullAverageModeEnable are separate leaves. Neither text is a
					/// prefix of the other, because each name is a whole segment after the
					/// AutoLevels dot.
					/// </summary>
					public static class Enable
					{
						public const string AsString = "Instrument.DataSources.DataSource7.AutoLevels.Enable";
						public static string ToString() => AsString;
					}

					public static class FullAverageModeEnable
					{
						public const string AsString = "Instrument.DataSources.DataSource7.AutoLevels.FullAverageModeEnable";
						public static string ToString() => AsString;
					}

					/// <summary>
					/// UpperSetpoint and LowerSetpoint each get a full path of their own, so a pair
					/// is two independent strings, not one string with a suffix.
					/// </summary>
					public static class UpperSetpoint
					{
						public const string AsString = "Instrument.DataSources.DataSource7.AutoLevels.UpperSetpoint";
						public static string ToString() => AsString;
					}

					public static class LowerSetpoint
					{
						public const string AsString = "Instrument.DataSources.DataSource7.AutoLevels.LowerSetpoint";
						public static string ToString() => AsString;
					}

					/// <summary>
					/// The Cdf casing is kept in the text. C# string equality is ordinal and
					/// case-sensitive by default, so a text with different casing, such as "CDF",
					/// will not match this one.
					/// </summary>
					public static class CdfUpperBound
					{
						public const string AsString = "Instrument.DataSources.DataSource7.AutoLevels.CdfUpperBound";
						public static string ToString() => AsString;
					}

					public static class CdfLowerBound
					{
						public const string AsString = "Instrument.DataSources.DataSource7.AutoLevels.CdfLowerBound";
						public static string ToString() => AsString;
					}

					public static class Contrast
					{
						public const string AsString = "Instrument.DataSources.DataSource7.AutoLevels.Contrast";
						public static string ToString() => AsString;
					}

					/// <summary>
					/// Same shape as Brightness under DataSource6.AutoLevels, but here AsString is
					/// written out in the class itself. Its text differs from that one only in the
					/// source number.
					/// </summary>
					public static class Brightness
					{
						public const string AsString = "Instrument.DataSources.DataSource7.AutoLevels.Brightness";
						public static string ToString() => AsString;
					}

					/// <summary>
					/// AutoLevels.Gain here is distinct from DataSource7.Gain above. The extra
					/// AutoLevels segment is the only thing separating the two strings.
					/// </summary>
					public static class Gain
					{
						public const string AsString = "Instrument.DataSources.DataSource7.AutoLevels.Gain";
						public static string ToString() => AsString;
					}

					public static class Offset
					{
						public const string AsString = "Instrument.DataSources.DataSource7.AutoLevels.Offset";
						public static string ToString() => AsString;
					}
				}

				/// <summary>
				/// GrabFrame is a direct child of DataSource7, matching the GrabFrame under
				/// DataSource6 apart from the source number.
				/// </summary>
				public static class GrabFrame
				{
					public const string AsString = "Instrument.DataSources.DataSource7.GrabFrame";
					public static string ToString() => AsString;
				}

				public static class CompleteFrame
				{
					public const string AsString = "Instrument.DataSources.DataSource7.CompleteFrame";
					public static string ToString() => AsString;
				}

				/// <summary>
				/// MixParameters is a direct child of DataSource7 and DataSource8. DataSource6 in
				/// this file declares no node of that name.
				/// </summary>
				public static class MixParameters
				{
					public const string AsString = "Instrument.DataSources.DataSource7.MixParameters";
					public static string ToString() => AsString;
				}

				/// <summary>
				/// Last child of DataSource7; its text has the same four-segment shape as
				/// DataSource6's StartableHint.
				/// </summary>
				public static class StartableHint
				{
					public const string AsString = "Instrument.DataSources.DataSource7.StartableHint";
					public static string ToString() => AsString;
				}
			}

			/// <summary>
			/// Mirrors DataSource7 member for member. DataSource8.LUT.DigitalBrightness, for
			/// example, yields the DataSource7 text with 7 replaced by 8.
			/// </summary>
			public static class DataSource8
			{
				/// <summary>
				/// Root string of this subtree. Every nested AsString below begins with this value
				/// followed by a dot.
				/// </summary>
				public const string AsString = "Instrument.DataSources.DataSource8";
				public static string ToString() => AsString;

				public static class ImageSource
				{
					public const string AsString = "Instrument.DataSources.DataSource8.ImageSource";
					public static string ToString() => AsString;
				}

				public static class Gain
				{
					public const string AsString = "Instrument.DataSources.DataSource8.Gain";
					public static string ToString() => AsString;
				}

				public static class Offset
				{
					public const string AsString = "Instrument.DataSources.DataSource8.Offset";
					public static string ToString() => AsString;
				}

				/// <summary>
				/// Filter and the FilterPreset classes after it are siblings here as well, so the
				/// preset texts carry no Filter segment.
				/// </summary>
				public static class Filter
				{
					public const string AsString = "Instrument.DataSources.DataSource8.Filter";
					public static string ToString() => AsString;
				}

				public static class FilterPresetFullFrame
				{
					public const string AsString = "Instrument.DataSources.DataSource8.FilterPresetFullFrame";
					public static string ToString() => AsString;
				}

				public static class FilterPresetReducedArea
				{
					public const string AsString = "Instrument.DataSources.DataSource8.FilterPresetReducedArea";
					public static string ToString() => AsString;
				}

				public static class FilterPresetRealTimeMonitor
				{
					public const string AsString = "Instrument.DataSources.DataSource8.FilterPresetRealTimeMonitor";
					public static string ToString() => AsString;
				}

				/// <summary>
				/// As under DataSource7, LUT is both a node with its own text and the parent of
				/// three Digital nodes.
				/// </summary>
				public static class LUT
				{
					public const string AsString = "Instrument.DataSources.DataSource8.LUT";
					public static string ToString() => AsString;

					public static class DigitalBrightness
					{
						public const string AsString = "Instrument.DataSources.DataSource8.LUT.DigitalBrightness";
						public static string ToString() => AsString;
					}

					public static class DigitalContrast
					{
						public const string AsString = "Instrument.DataSources.DataSource8.LUT.DigitalContrast";
						public static string ToString() => AsString;
					}

					public static class DigitalGamma
					{
						public const string AsString = "Instrument.DataSources.DataSource8.LUT.DigitalGamma";
						public static string ToString() => AsString;
					}
				}

				/// <summary>
				/// Same ten children as DataSource7.AutoLevels, in the same order. Order of
				/// declaration has no effect on any string.
				/// </summary>
				public static class AutoLevels
				{
					public const string AsString = "Instrument.DataSources.DataSource8.AutoLevels";
					public static string ToString() => AsString;

					public static class Enable
					{
						public const string AsString = "Instrument.DataSources.DataSource8.AutoLevels.Enable";
						public static string ToString() => AsString;
					}

					public static class FullAverageModeEnable
					{
						public const string AsString = "Instrument.DataSources.DataSource8.AutoLevels.FullAverageModeEnable";
						public static string ToString() => AsString;
					}

					public static class UpperSetpoint
					{
						public const string AsString = "Instrument.DataSources.DataSource8.AutoLevels.UpperSetpoint";
						public static string ToString() => AsString;
					}

					public static class LowerSetpoint
					{
						public const string AsString = "Instrument.DataSources.DataSource8.AutoLevels.LowerSetpoint";
						public static string ToString() => AsString;
					}

					/// <summary>
					/// The bound names keep the Cdf casing used under DataSource7, so the two trees
					/// stay comparable by replacing only the source segment.
					/// </summary>
					public static class CdfUpperBound
					{
						public const string AsString = "Instrument.DataSources.DataSource8.AutoLevels.CdfUpperBound";
						public static string ToString() => AsString;
					}

					public static class CdfLowerBound
					{
						public const string AsString = "Instrument.DataSources.DataSource8.AutoLevels.CdfLowerBound";
						public static string ToString() => AsString;
					}

					public static class Contrast
					{
						public const string AsString = "Instrument.DataSources.DataSource8.AutoLevels.Contrast";
						public static string ToString() => AsString;
					}

					public static class Brightness
					{
						public const string AsString = "Instrument.DataSources.DataSource8.AutoLevels.Brightness";
						public static string ToString() => AsString;
					}

					/// <summary>
					/// Distinct from DataSource8.Gain above; the AutoLevels segment sets them
					/// apart.
					/// </summary>
					public static class Gain
					{
						public const string AsString = "Instrument.DataSources.DataSource8.AutoLevels.Gain";
						public static string ToString() => AsString;
					}

					public static class Offset
					{
						public const string AsString = "Instrument.DataSources.DataSource8.AutoLevels.Offset";
						public static string ToString() => AsString;
					}
				}

				/// <summary>
				/// GrabFrame and CompleteFrame under DataSource8 follow the same four-segment
				/// pattern as the other two sources.
				/// </summary>
				public static class GrabFrame
				{
					public const string AsString = "Instrument.DataSources.DataSource8.GrabFrame";
					public static string ToString() => AsString;
				}

				public static class CompleteFrame
				{
					public const string AsString = "Instrument.DataSources.DataSource8.CompleteFrame";
					public static string ToString() => AsString;
				}

				/// <summary>
				/// MixParameters text for source 8; it matches DataSource7's except for the number.
				/// </summary>
				public static class MixParameters
				{
					public const string AsString = "Instrument.DataSources.DataSource8.MixParameters";
					public static string ToString() => AsString;
				}

				public static class StartableHint
				{
					public const string AsString = "Instrument.DataSources.DataSource8.StartableHint";
					public static string ToString() => AsString;
				}
			}
		}

		public static partial class Detectors
		{
			/// <summary>
			/// Detectors is a second root next to DataSources. "Instrument.Detectors" begins every
			/// detector string, including the deep preset paths below.
			/// </summary>
			public const string AsString = "Instrument.Detectors";
			public static string ToString() => AsString;

			/// <summary>
			/// Mix is a first-level detector node with no children, so its string has three
			/// segments.
			/// </summary>
			public static class Mix
			{
				public const string AsString = "Instrument.Detectors.Mix";
				public static string ToString() => AsString;
			}

			/// <summary>
			/// EDS1 has its own string and one child, TemperatureState, which extends it by one
			/// segment.
			/// </summary>
			public static class EDS1
			{
				public const string AsString = "Instrument.Detectors.EDS1";
				public static string ToString() => AsString;

				public static class TemperatureState
				{
					/// <summary>
					/// The text is the EDS1 path plus ".TemperatureState", four segments in all.
					/// </summary>
					public const string AsString = "Instrument.Detectors.EDS1.TemperatureState";
					public static string ToString() => AsString;
				}
			}

			public static class External
			{
				public const string AsString = "Instrument.Detectors.External";
				public static string ToString() => AsString;
			}

			/// <summary>
			/// IR has two timeout children. Their names share the IRAutoSwitchOff start but are
			/// separate segments, so neither string is a prefix of the other.
			/// </summary>
			public static class IR
			{
				public const string AsString = "Instrument.Detectors.IR";
				public static string ToString() => AsString;

				public static class IRAutoSwitchOffTimeout
				{
					public const string AsString = "Instrument.Detectors.IR.IRAutoSwitchOffTimeout";
					public static string ToString() => AsString;
				}

				public static class IRAutoSwitchOffActualTimeout
				{
					/// <summary>
					/// The word Actual is inside the segment name, so this text and the Timeout one
					/// above differ within their last segment, not by an added segment.
					/// </summary>
					public const string AsString = "Instrument.Detectors.IR.IRAutoSwitchOffActualTimeout";
					public static string ToString() => AsString;
				}
			}

			public static partial class Presets
			{
				/// <summary>
				/// Presets groups preset paths under Detectors. Its own text is the Detectors path
				/// plus ".Presets".
				/// </summary>
				public const string AsString = "Instrument.Detectors.Presets";
				public static string ToString() => AsString;

				public static partial class Electron
				{
					/// <summary>
					/// Electron sits under Presets; every string below begins with
					/// "Instrument.Detectors.Presets.Electron".
					/// </summary>
					public const string AsString = "Instrument.Detectors.Presets.Electron";
					public static string ToString() => AsString;

					public static partial class Mode1
					{
						/// <summary>
						/// Mode1 groups the preset nodes for LVD, VS_GAD, InColumnBSD,
						/// MirrorDetector, ETD, CBS and ABS. Every branch ends in Gain and Offset
						/// leaves; ETD also has Bias, and LVD.SE also has EnhancedContrast.
						/// </summary>
						public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1";
						public static string ToString() => AsString;

						/// <summary>
						/// LVD has a single child, SE, which holds the leaves. LVD's strings are
						/// therefore one segment deeper than those of VS_GAD or InColumnBSD.
						/// </summary>
						public static class LVD
						{
							public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.LVD";
							public static string ToString() => AsString;

							/// <summary>
							/// SE here is a child of LVD; the ETD branch declares its own,
							/// different SE class with a different path.
							/// </summary>
							public static class SE
							{
								public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.LVD.SE";
								public static string ToString() => AsString;

								public static class Gain
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.LVD.SE.Gain";
									public static string ToString() => AsString;
								}

								public static class Offset
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.LVD.SE.Offset";
									public static string ToString() => AsString;
								}

								/// <summary>
								/// EnhancedContrast appears only under LVD.SE in this file. Other
								/// Mode1 detectors stop at Gain, Offset or Bias.
								/// </summary>
								public static class EnhancedContrast
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.LVD.SE.EnhancedContrast";
									public static string ToString() => AsString;
								}
							}
						}

						/// <summary>
						/// The underscore in VS_GAD is carried into the string unchanged, so the
						/// class name and the text segment match character for character.
						/// </summary>
						public static class VS_GAD
						{
							public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.VS_GAD";
							public static string ToString() => AsString;

							public static class Gain
							{
								public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.VS_GAD.Gain";
								public static string ToString() => AsString;
							}

							public static class Offset
							{
								public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.VS_GAD.Offset";
								public static string ToString() => AsString;
							}
						}

						/// <summary>
						/// InColumnBSD and MirrorDetector each have only Gain and Offset leaves
						/// directly beneath them, seven segments deep.
						/// </summary>
						public static class InColumnBSD
						{
							public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.InColumnBSD";
							public static string ToString() => AsString;

							public static class Gain
							{
								public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.InColumnBSD.Gain";
								public static string ToString() => AsString;
							}

							public static class Offset
							{
								public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.InColumnBSD.Offset";
								public static string ToString() => AsString;
							}
						}

						/// <summary>
						/// Same two-leaf layout as InColumnBSD; only the detector segment differs
						/// between their texts.
						/// </summary>
						public static class MirrorDetector
						{
							public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.MirrorDetector";
							public static string ToString() => AsString;

							public static class Gain
							{
								public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.MirrorDetector.Gain";
								public static string ToString() => AsString;
							}

							public static class Offset
							{
								public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.MirrorDetector.Offset";
								public static string ToString() => AsString;
							}
						}

						/// <summary>
						/// ETD has three branches, SE, BSE and Custom. Each has SEQ and SPI, and
						/// each of those has Gain, Offset and Bias, giving 3 × 2 × 3 = 18 leaf
						/// strings. At nine segments, for example
						/// Instrument.Detectors.Presets.Electron.Mode1.ETD.SE.SEQ.Gain, they are
						/// the deepest in this file.
						/// </summary>
						public static class ETD
						{
							public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ETD";
							public static string ToString() => AsString;

							public static class SE
							{
								public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ETD.SE";
								public static string ToString() => AsString;

								/// <summary>
								/// SEQ and SPI are siblings under SE. Their leaf texts differ only
								/// in this segment.
								/// </summary>
								public static class SEQ
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ETD.SE.SEQ";
									public static string ToString() => AsString;

									public static class Gain
									{
										public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ETD.SE.SEQ.Gain";
										public static string ToString() => AsString;
									}

									public static class Offset
									{
										public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ETD.SE.SEQ.Offset";
										public static string ToString() => AsString;
									}

									/// <summary>
									/// Bias leaves exist only in the ETD branches. Code that
									/// expects Bias under CBS or ABS will find no such node.
									/// </summary>
									public static class Bias
									{
										public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ETD.SE.SEQ.Bias";
										public static string ToString() => AsString;
									}
								}

								/// <summary>
								/// SPI mirrors SEQ exactly, with the same three leaves in the same
								/// order.
								/// </summary>
								public static class SPI
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ETD.SE.SPI";
									public static string ToString() => AsString;

									public static class Gain
									{
										public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ETD.SE.SPI.Gain";
										public static string ToString() => AsString;
									}

									public static class Offset
									{
										public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ETD.SE.SPI.Offset";
										public static string ToString() => AsString;
									}

									public static class Bias
									{
										public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ETD.SE.SPI.Bias";
										public static string ToString() => AsString;
									}
								}
							}

							/// <summary>
							/// BSE repeats the SE layout; swapping the SE segment for BSE turns any
							/// SE leaf text into the matching BSE one.
							/// </summary>
							public static class BSE
							{
								public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ETD.BSE";
								public static string ToString() => AsString;

								public static class SEQ
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ETD.BSE.SEQ";
									public static string ToString() => AsString;

									public static class Gain
									{
										public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ETD.BSE.SEQ.Gain";
										public static string ToString() => AsString;
									}

									public static class Offset
									{
										public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ETD.BSE.SEQ.Offset";
										public static string ToString() => AsString;
									}

									public static class Bias
									{
										public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ETD.BSE.SEQ.Bias";
										public static string ToString() => AsString;
									}
								}

								public static class SPI
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ETD.BSE.SPI";
									public static string ToString() => AsString;

									public static class Gain
									{
										public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ETD.BSE.SPI.Gain";
										public static string ToString() => AsString;
									}

									public static class Offset
									{
										public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ETD.BSE.SPI.Offset";
										public static string ToString() => AsString;
									}

									public static class Bias
									{
										public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ETD.BSE.SPI.Bias";
										public static string ToString() => AsString;
									}
								}
							}

							/// <summary>
							/// The Custom branch of ETD has the same SEQ/SPI layout as SE and BSE.
							/// Its strings differ from theirs only in the Custom segment.
							/// </summary>
							public static class Custom
							{
								public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ETD.Custom";
								public static string ToString() => AsString;

								public static class SEQ
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ETD.Custom.SEQ";
									public static string ToString() => AsString;

									public static class Gain
									{
										public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ETD.Custom.SEQ.Gain";
										public static string ToString() => AsString;
									}

									public static class Offset
									{
										public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ETD.Custom.SEQ.Offset";
										public static string ToString() => AsString;
									}

									public static class Bias
									{
										public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ETD.Custom.SEQ.Bias";
										public static string ToString() => AsString;
									}
								}

								public static class SPI
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ETD.Custom.SPI";
									public static string ToString() => AsString;

									public static class Gain
									{
										public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ETD.Custom.SPI.Gain";
										public static string ToString() => AsString;
									}

									public static class Offset
									{
										public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ETD.Custom.SPI.Offset";
										public static string ToString() => AsString;
									}

									public static class Bias
									{
										public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ETD.Custom.SPI.Bias";
										public static string ToString() => AsString;
									}
								}
							}
						}

						/// <summary>
						/// CBS lists nine preset groups: ZContrast, Custom, Custom2, LowAngle,
						/// AnularB, AnularC, HighAngle, AnularAB and AnularCD. Each holds Offset
						/// then Gain, giving 18 leaf strings of eight segments.
						/// </summary>
						public static class CBS
						{
							public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.CBS";
							public static string ToString() => AsString;

							/// <summary>
							/// Offset is declared before Gain in each CBS group; declaration order
							/// does not change either string.
							/// </summary>
							public static class ZContrast
							{
								public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.CBS.ZContrast";
								public static string ToString() => AsString;

								public static class Offset
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.CBS.ZContrast.Offset";
									public static string ToString() => AsString;
								}

								public static class Gain
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.CBS.ZContrast.Gain";
									public static string ToString() => AsString;
								}
							}

							/// <summary>
							/// CBS.Custom and ETD.Custom share the class name Custom but live under
							/// different parents. C# references must be qualified, and their texts
							/// differ in the detector segment.
							/// </summary>
							public static class Custom
							{
								public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.CBS.Custom";
								public static string ToString() => AsString;

								public static class Offset
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.CBS.Custom.Offset";
									public static string ToString() => AsString;
								}

								public static class Gain
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.CBS.Custom.Gain";
									public static string ToString() => AsString;
								}
							}

							/// <summary>
							/// Custom2 is a separate segment, not a suffix on Custom. The text for
							/// Custom therefore does not end where Custom2's begins with a dot.
							/// </summary>
							public static class Custom2
							{
								public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.CBS.Custom2";
								public static string ToString() => AsString;

								public static class Offset
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.CBS.Custom2.Offset";
									public static string ToString() => AsString;
								}

								public static class Gain
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.CBS.Custom2.Gain";
									public static string ToString() => AsString;
								}
							}

							public static class LowAngle
							{
								public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.CBS.LowAngle";
								public static string ToString() => AsString;

								public static class Offset
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.CBS.LowAngle.Offset";
									public static string ToString() => AsString;
								}

								public static class Gain
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.CBS.LowAngle.Gain";
									public static string ToString() => AsString;
								}
							}

							/// <summary>
							/// Names such as AnularB are copied into the text exactly as spelled,
							/// so any lookup by text must use the same spelling.
							/// </summary>
							public static class AnularB
							{
								public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.CBS.AnularB";
								public static string ToString() => AsString;

								public static class Offset
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.CBS.AnularB.Offset";
									public static string ToString() => AsString;
								}

								public static class Gain
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.CBS.AnularB.Gain";
									public static string ToString() => AsString;
								}
							}

							public static class AnularC
							{
								public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.CBS.AnularC";
								public static string ToString() => AsString;

								public static class Offset
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.CBS.AnularC.Offset";
									public static string ToString() => AsString;
								}

								public static class Gain
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.CBS.AnularC.Gain";
									public static string ToString() => AsString;
								}
							}

							/// <summary>
							/// HighAngle appears under CBS but not under ABS in this file.
							/// </summary>
							public static class HighAngle
							{
								public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.CBS.HighAngle";
								public static string ToString() => AsString;

								public static class Offset
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.CBS.HighAngle.Offset";
									public static string ToString() => AsString;
								}

								public static class Gain
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.CBS.HighAngle.Gain";
									public static string ToString() => AsString;
								}
							}

							/// <summary>
							/// AnularAB and AnularCD are single segments, not nested A/B or C/D
							/// nodes. Their texts contain no extra dot between the letters.
							/// </summary>
							public static class AnularAB
							{
								public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.CBS.AnularAB";
								public static string ToString() => AsString;

								public static class Offset
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.CBS.AnularAB.Offset";
									public static string ToString() => AsString;
								}

								public static class Gain
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.CBS.AnularAB.Gain";
									public static string ToString() => AsString;
								}
							}

							public static class AnularCD
							{
								public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.CBS.AnularCD";
								public static string ToString() => AsString;

								public static class Offset
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.CBS.AnularCD.Offset";
									public static string ToString() => AsString;
								}

								public static class Gain
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.CBS.AnularCD.Gain";
									public static string ToString() => AsString;
								}
							}
						}

						public static partial class ABS
						{
							/// <summary>
							/// ABS has seven groups: ZContrast, Custom, Custom2, LowAngle, AnularA,
							/// AnularB and AnularC. Compared with CBS it has AnularA but no
							/// HighAngle, AnularAB or AnularCD, so one shared list of group names
							/// will not fit both detectors.
							/// </summary>
							public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ABS";
							public static string ToString() => AsString;

							public static class ZContrast
							{
								public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ABS.ZContrast";
								public static string ToString() => AsString;

								public static class Offset
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ABS.ZContrast.Offset";
									public static string ToString() => AsString;
								}

								public static class Gain
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ABS.ZContrast.Gain";
									public static string ToString() => AsString;
								}
							}

							/// <summary>
							/// ABS.Custom differs from CBS.Custom only in the detector segment, as
							/// in Instrument.Detectors.Presets.Electron.Mode1.ABS.Custom.
							/// </summary>
							public static class Custom
							{
								public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ABS.Custom";
								public static string ToString() => AsString;

								public static class Offset
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ABS.Custom.Offset";
									public static string ToString() => AsString;
								}

								public static class Gain
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ABS.Custom.Gain";
									public static string ToString() => AsString;
								}
							}

							public static class Custom2
							{
								public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ABS.Custom2";
								public static string ToString() => AsString;

								public static class Offset
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ABS.Custom2.Offset";
									public static string ToString() => AsString;
								}

								public static class Gain
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ABS.Custom2.Gain";
									public static string ToString() => AsString;
								}
							}

							public static class LowAngle
							{
								public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ABS.LowAngle";
								public static string ToString() => AsString;

								public static class Offset
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ABS.LowAngle.Offset";
									public static string ToString() => AsString;
								}

								public static class Gain
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ABS.LowAngle.Gain";
									public static string ToString() => AsString;
								}
							}

							/// <summary>
							/// AnularA exists only under ABS here; CBS starts its annular groups at
							/// AnularB.
							/// </summary>
							public static class AnularA
							{
								public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ABS.AnularA";
								public static string ToString() => AsString;

								public static class Offset
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ABS.AnularA.Offset";
									public static string ToString() => AsString;
								}

								public static class Gain
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ABS.AnularA.Gain";
									public static string ToString() => AsString;
								}
							}

							public static class AnularB
							{
								public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ABS.AnularB";
								public static string ToString() => AsString;

								public static class Offset
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ABS.AnularB.Offset";
									public static string ToString() => AsString;
								}

								public static class Gain
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ABS.AnularB.Gain";
									public static string ToString() => AsString;
								}
							}

							/// <summary>
							/// AnularC under ABS is the last group in the tree. Its Offset and Gain
							/// leaves follow the same eight-segment pattern as every other CBS and
							/// ABS leaf.
							/// </summary>
							public static class AnularC
							{
								public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ABS.AnularC";
								public static string ToString() => AsString;

								public static class Offset
								{
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ABS.AnularC.Offset";
									public static string ToString() => AsString;
								}

								public static class Gain
								{
									/// <summary>
									/// The final leaf: the ABS.AnularC path plus ".Gain".
									/// </summary>
									public const string AsString = "Instrument.Detectors.Presets.Electron.Mode1.ABS.AnularC.Gain";
									public static string ToString() => AsString;
								}
							}
						}
					}
				}
			}
		}
	}
}
