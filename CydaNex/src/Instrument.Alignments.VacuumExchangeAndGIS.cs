namespace CydaNex {
	public static partial class Instrument {
		public static partial class Alignments {
			public static partial class Multibeam {
				public static partial class MPPOrientation {
					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						// Returns the AsString declared for this partial class. Because the method
						// is static, callers write MPPOrientation.ToString() without an instance.
						// It hides the inherited object.ToString rather than overriding it.
						return AsString;
					}
				}
			}

			/// <summary>
			/// Each nested class appends its own name to its parent's path with a dot, so the class
			/// nesting mirrors the path. A renamed class or a changed literal must keep both in
			/// step. Otherwise the typed member and the string it yields point at different
			/// entries.
			/// </summary>
			public static class SpecimenExchange {
				/// <summary>
				/// Instrument.Alignments.SpecimenExchange
				/// </summary>
				public const string AsString = "Instrument.Alignments.SpecimenExchange";

				/// <summary>Returns the path literal as a string value.</summary>
				public static string ToString() {
					// This is a static method, not an override, so string interpolation or a call
					// on an object does not route here. Only an explicit
					// SpecimenExchange.ToString() returns the path.
					return AsString;
				}

				public static class ManualLoadlock {
					/// <summary>
					/// Instrument.Alignments.SpecimenExchange.ManualLoadlock
					/// </summary>
					public const string AsString = "Instrument.Alignments.SpecimenExchange.ManualLoadlock";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}

					/// <summary>
					/// The X, Y, Z, R and T entries differ only in their final letter. If an axis
					/// is added here, its literal must follow the same prefix so that lookups built
					/// from the prefix still match.
					/// </summary>
					public static class ExchangePositionX {
						/// <summary>
						/// Instrument.Alignments.SpecimenExchange.ManualLoadlock.ExchangePositionX
						/// </summary>
						public const string AsString = "Instrument.Alignments.SpecimenExchange.ManualLoadlock.ExchangePositionX";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}
					}

					public static class ExchangePositionY {
						/// <summary>
						/// Instrument.Alignments.SpecimenExchange.ManualLoadlock.ExchangePositionY
						/// </summary>
						public const string AsString = "Instrument.Alignments.SpecimenExchange.ManualLoadlock.ExchangePositionY";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}
					}

					public static class ExchangePositionZ {
						/// <summary>
						/// Instrument.Alignments.SpecimenExchange.ManualLoadlock.ExchangePositionZ
						/// </summary>
						public const string AsString = "Instrument.Alignments.SpecimenExchange.ManualLoadlock.ExchangePositionZ";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}
					}

					public static class ExchangePositionR {
						/// <summary>
						/// Instrument.Alignments.SpecimenExchange.ManualLoadlock.ExchangePositionR
						/// </summary>
						public const string AsString = "Instrument.Alignments.SpecimenExchange.ManualLoadlock.ExchangePositionR";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}
					}

					public static class ExchangePositionT {
						/// <summary>
						/// Instrument.Alignments.SpecimenExchange.ManualLoadlock.ExchangePositionT
						/// </summary>
						public const string AsString = "Instrument.Alignments.SpecimenExchange.ManualLoadlock.ExchangePositionT";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}
					}

					/// <summary>
					/// This is an action entry beside the position values it saves. Its path sits
					/// under ManualLoadlock, not under the individual axis classes.
					/// </summary>
					public static class SaveExchangePos {
						/// <summary>
						/// Instrument.Alignments.SpecimenExchange.ManualLoadlock.SaveExchangePos
						/// </summary>
						public const string AsString = "Instrument.Alignments.SpecimenExchange.ManualLoadlock.SaveExchangePos";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}
					}

				}

			}

			/// <summary>
			/// Offset and Multiplier are sibling leaves under SpecimenCurrent. Their paths hold no
			/// hint of units or of the order in which they are applied.
			/// </summary>
			public static class SpecimenCurrent {
				/// <summary>
				/// Instrument.Alignments.SpecimenCurrent
				/// </summary>
				public const string AsString = "Instrument.Alignments.SpecimenCurrent";

				/// <summary>Returns the path literal as a string value.</summary>
				public static string ToString() {
					return AsString;
				}

				public static class Offset {
					/// <summary>
					/// Instrument.Alignments.SpecimenCurrent.Offset
					/// </summary>
					public const string AsString = "Instrument.Alignments.SpecimenCurrent.Offset";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class Multiplier {
					/// <summary>
					/// Instrument.Alignments.SpecimenCurrent.Multiplier
					/// </summary>
					public const string AsString = "Instrument.Alignments.SpecimenCurrent.Multiplier";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class MeasureDuration {
					/// <summary>
					/// Instrument.Alignments.SpecimenCurrent.MeasureDuration
					/// </summary>
					public const string AsString = "Instrument.Alignments.SpecimenCurrent.MeasureDuration";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class TrackSpecimenCurrentMeasurement {
					/// <summary>
					/// Instrument.Alignments.SpecimenCurrent.TrackSpecimenCurrentMeasurement
					/// </summary>
					public const string AsString = "Instrument.Alignments.SpecimenCurrent.TrackSpecimenCurrentMeasurement";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class SpecimenCurrentMeasurementTick {
					/// <summary>
					/// Instrument.Alignments.SpecimenCurrent.SpecimenCurrentMeasurementTick
					/// </summary>
					public const string AsString = "Instrument.Alignments.SpecimenCurrent.SpecimenCurrentMeasurementTick";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class AveragingWindowDuration {
					/// <summary>
					/// Instrument.Alignments.SpecimenCurrent.AveragingWindowDuration
					/// </summary>
					public const string AsString = "Instrument.Alignments.SpecimenCurrent.AveragingWindowDuration";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

			}

			public static class Vacuum {
				/// <summary>
				/// Instrument.Alignments.Vacuum
				/// </summary>
				public const string AsString = "Instrument.Alignments.Vacuum";

				/// <summary>Returns the path literal as a string value.</summary>
				public static string ToString() {
					return AsString;
				}

				/// <summary>
				/// Buffer's EnableCycle and DisableCycle are separate paths rather than one toggle.
				/// A caller that flips the cycle must address the path for the direction it wants.
				/// </summary>
				public static class Buffer {
					/// <summary>
					/// Instrument.Alignments.Vacuum.Buffer
					/// </summary>
					public const string AsString = "Instrument.Alignments.Vacuum.Buffer";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}

					public static class Pump {
						/// <summary>
						/// Instrument.Alignments.Vacuum.Buffer.Pump
						/// </summary>
						public const string AsString = "Instrument.Alignments.Vacuum.Buffer.Pump";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}
					}

					public static class EnableCycle {
						/// <summary>
						/// Instrument.Alignments.Vacuum.Buffer.EnableCycle
						/// </summary>
						public const string AsString = "Instrument.Alignments.Vacuum.Buffer.EnableCycle";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}
					}

					public static class DisableCycle {
						/// <summary>
						/// Instrument.Alignments.Vacuum.Buffer.DisableCycle
						/// </summary>
						public const string AsString = "Instrument.Alignments.Vacuum.Buffer.DisableCycle";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}
					}

					public static class BufferCycleIsActivated {
						/// <summary>
						/// Instrument.Alignments.Vacuum.Buffer.BufferCycleIsActivated
						/// </summary>
						public const string AsString = "Instrument.Alignments.Vacuum.Buffer.BufferCycleIsActivated";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}
					}

					public static class CalibrateCycle {
						/// <summary>
						/// Instrument.Alignments.Vacuum.Buffer.CalibrateCycle
						/// </summary>
						public const string AsString = "Instrument.Alignments.Vacuum.Buffer.CalibrateCycle";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}
					}

				}

				public static class Compartments {
					/// <summary>
					/// Instrument.Alignments.Vacuum.Compartments
					/// </summary>
					public const string AsString = "Instrument.Alignments.Vacuum.Compartments";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}

					public static class Chamber {
						/// <summary>
						/// Instrument.Alignments.Vacuum.Compartments.Chamber
						/// </summary>
						public const string AsString = "Instrument.Alignments.Vacuum.Compartments.Chamber";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}

						/// <summary>
						/// This class is nested two levels below Compartments. Its literal
						/// therefore carries the full chain Vacuum.Compartments.Chamber.
						/// </summary>
						public static class CHVPCalibration {
							/// <summary>
							/// Instrument.Alignments.Vacuum.Compartments.Chamber.CHVPCalibration
							/// </summary>
							public const string AsString = "Instrument.Alignments.Vacuum.Compartments.Chamber.CHVPCalibration";

							/// <summary>Returns the path literal as a string value.</summary>
							public static string ToString() {
								return AsString;
							}

							public static class StartCalibration {
								/// <summary>
								/// Instrument.Alignments.Vacuum.Compartments.Chamber.CHVPCalibration.StartCalibration
								/// </summary>
								public const string AsString = "Instrument.Alignments.Vacuum.Compartments.Chamber.CHVPCalibration.StartCalibration";

								/// <summary>Returns the path literal as a string value.</summary>
								public static string ToString() {
									return AsString;
								}
							}

							public static class FinishCalibration {
								/// <summary>
								/// Instrument.Alignments.Vacuum.Compartments.Chamber.CHVPCalibration.FinishCalibration
								/// </summary>
								public const string AsString = "Instrument.Alignments.Vacuum.Compartments.Chamber.CHVPCalibration.FinishCalibration";

								/// <summary>Returns the path literal as a string value.</summary>
								public static string ToString() {
									return AsString;
								}
							}

						}

						public static class VentWaterBottle {
							/// <summary>
							/// Instrument.Alignments.Vacuum.Compartments.Chamber.VentWaterBottle
							/// </summary>
							public const string AsString = "Instrument.Alignments.Vacuum.Compartments.Chamber.VentWaterBottle";

							/// <summary>Returns the path literal as a string value.</summary>
							public static string ToString() {
								return AsString;
							}
						}

						public static class PlasmaCleaning {
							/// <summary>
							/// Instrument.Alignments.Vacuum.Compartments.Chamber.PlasmaCleaning
							/// </summary>
							public const string AsString = "Instrument.Alignments.Vacuum.Compartments.Chamber.PlasmaCleaning";

							/// <summary>Returns the path literal as a string value.</summary>
							public static string ToString() {
								return AsString;
							}

							public static class ResetHMData {
								/// <summary>
								/// Instrument.Alignments.Vacuum.Compartments.Chamber.PlasmaCleaning.ResetHMData
								/// </summary>
								public const string AsString = "Instrument.Alignments.Vacuum.Compartments.Chamber.PlasmaCleaning.ResetHMData";

								/// <summary>Returns the path literal as a string value.</summary>
								public static string ToString() {
									return AsString;
								}
							}

						}

					}

				}

				public static class Cleaning {
					/// <summary>
					/// Instrument.Alignments.Vacuum.Cleaning
					/// </summary>
					public const string AsString = "Instrument.Alignments.Vacuum.Cleaning";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}

					/// <summary>
					/// GasFlushAction_Start and GasFlushAction_Stop keep the underscore in both the
					/// class name and the literal. A lookup by text must match it exactly.
					/// </summary>
					public static class GasFlushAction_Start {
						/// <summary>
						/// Instrument.Alignments.Vacuum.Cleaning.GasFlushAction_Start
						/// </summary>
						public const string AsString = "Instrument.Alignments.Vacuum.Cleaning.GasFlushAction_Start";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}
					}

					public static class GasFlushAction_Stop {
						/// <summary>
						/// Instrument.Alignments.Vacuum.Cleaning.GasFlushAction_Stop
						/// </summary>
						public const string AsString = "Instrument.Alignments.Vacuum.Cleaning.GasFlushAction_Stop";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}
					}

				}

				public static class Pneumatics {
					/// <summary>
					/// Instrument.Alignments.Vacuum.Pneumatics
					/// </summary>
					public const string AsString = "Instrument.Alignments.Vacuum.Pneumatics";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class AcEnclosureOk {
					/// <summary>
					/// Instrument.Alignments.Vacuum.AcEnclosureOk
					/// </summary>
					public const string AsString = "Instrument.Alignments.Vacuum.AcEnclosureOk";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class Clixon45 {
					/// <summary>
					/// Instrument.Alignments.Vacuum.Clixon45
					/// </summary>
					public const string AsString = "Instrument.Alignments.Vacuum.Clixon45";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				/// <summary>
				/// Vacuum.EColumn and Vacuum.IGPs.EColumn share a class name but sit in different
				/// scopes with different paths. An unqualified EColumn resolves by the enclosing
				/// scope, so a wrong using or context picks the other path silently.
				/// </summary>
				public static class EColumn {
					/// <summary>
					/// Instrument.Alignments.Vacuum.EColumn
					/// </summary>
					public const string AsString = "Instrument.Alignments.Vacuum.EColumn";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}

					public static class BakeoutDuration {
						/// <summary>
						/// Instrument.Alignments.Vacuum.EColumn.BakeoutDuration
						/// </summary>
						public const string AsString = "Instrument.Alignments.Vacuum.EColumn.BakeoutDuration";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}
					}

					public static class ControlIGPs {
						/// <summary>
						/// Instrument.Alignments.Vacuum.EColumn.ControlIGPs
						/// </summary>
						public const string AsString = "Instrument.Alignments.Vacuum.EColumn.ControlIGPs";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}
					}

					public static class ExtraBakeout {
						/// <summary>
						/// Instrument.Alignments.Vacuum.EColumn.ExtraBakeout
						/// </summary>
						public const string AsString = "Instrument.Alignments.Vacuum.EColumn.ExtraBakeout";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}
					}

					public static class ExtraBakeoutCoolingDuration {
						/// <summary>
						/// Instrument.Alignments.Vacuum.EColumn.ExtraBakeoutCoolingDuration
						/// </summary>
						public const string AsString = "Instrument.Alignments.Vacuum.EColumn.ExtraBakeoutCoolingDuration";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}
					}

					public static class ExtraBakeoutHeatingDuration {
						/// <summary>
						/// Instrument.Alignments.Vacuum.EColumn.ExtraBakeoutHeatingDuration
						/// </summary>
						public const string AsString = "Instrument.Alignments.Vacuum.EColumn.ExtraBakeoutHeatingDuration";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}
					}

					public static class HeatersOnIfIGP2IsUnderflowDuration {
						/// <summary>
						/// Instrument.Alignments.Vacuum.EColumn.HeatersOnIfIGP2IsUnderflowDuration
						/// </summary>
						public const string AsString = "Instrument.Alignments.Vacuum.EColumn.HeatersOnIfIGP2IsUnderflowDuration";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}
					}

					public static class StartHeatersForDuration {
						/// <summary>
						/// Instrument.Alignments.Vacuum.EColumn.StartHeatersForDuration
						/// </summary>
						public const string AsString = "Instrument.Alignments.Vacuum.EColumn.StartHeatersForDuration";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}
					}

					public static class StartHeatersIfIGP2IsUnderflow {
						/// <summary>
						/// Instrument.Alignments.Vacuum.EColumn.StartHeatersIfIGP2IsUnderflow
						/// </summary>
						public const string AsString = "Instrument.Alignments.Vacuum.EColumn.StartHeatersIfIGP2IsUnderflow";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}
					}

					public static class CheckPressureValidity {
						/// <summary>
						/// Instrument.Alignments.Vacuum.EColumn.CheckPressureValidity
						/// </summary>
						public const string AsString = "Instrument.Alignments.Vacuum.EColumn.CheckPressureValidity";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}
					}

					public static class BakeOutGivBehavior {
						/// <summary>
						/// Instrument.Alignments.Vacuum.EColumn.BakeOutGivBehavior
						/// </summary>
						public const string AsString = "Instrument.Alignments.Vacuum.EColumn.BakeOutGivBehavior";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}

						/// <summary>
						/// There are several AvailableStates classes in this tree. Each carries the
						/// full path of its parent, so two of them never share a value even though
						/// they share a name.
						/// </summary>
						public static class AvailableStates {
							/// <summary>
							/// Instrument.Alignments.Vacuum.EColumn.BakeOutGivBehavior.AvailableStates
							/// </summary>
							public const string AsString = "Instrument.Alignments.Vacuum.EColumn.BakeOutGivBehavior.AvailableStates";

							/// <summary>Returns the path literal as a string value.</summary>
							public static string ToString() {
								return AsString;
							}
						}

					}

					public static class BakeOutEColumnHeaterBehavior {
						/// <summary>
						/// Instrument.Alignments.Vacuum.EColumn.BakeOutEColumnHeaterBehavior
						/// </summary>
						public const string AsString = "Instrument.Alignments.Vacuum.EColumn.BakeOutEColumnHeaterBehavior";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}

						public static class AvailableStates {
							/// <summary>
							/// Instrument.Alignments.Vacuum.EColumn.BakeOutEColumnHeaterBehavior.AvailableStates
							/// </summary>
							public const string AsString = "Instrument.Alignments.Vacuum.EColumn.BakeOutEColumnHeaterBehavior.AvailableStates";

							/// <summary>Returns the path literal as a string value.</summary>
							public static string ToString() {
								return AsString;
							}
						}

					}

					public static class VentMidSection {
						/// <summary>
						/// Instrument.Alignments.Vacuum.EColumn.VentMidSection
						/// </summary>
						public const string AsString = "Instrument.Alignments.Vacuum.EColumn.VentMidSection";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}
					}

					public static class CoolingDuration {
						/// <summary>
						/// Instrument.Alignments.Vacuum.EColumn.CoolingDuration
						/// </summary>
						public const string AsString = "Instrument.Alignments.Vacuum.EColumn.CoolingDuration";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}
					}

				}

				public static class IColumn {
					/// <summary>
					/// Instrument.Alignments.Vacuum.IColumn
					/// </summary>
					public const string AsString = "Instrument.Alignments.Vacuum.IColumn";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}

					public static class ControlIGPs {
						/// <summary>
						/// Instrument.Alignments.Vacuum.IColumn.ControlIGPs
						/// </summary>
						public const string AsString = "Instrument.Alignments.Vacuum.IColumn.ControlIGPs";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}
					}

				}

				public static class IGPs {
					/// <summary>
					/// Instrument.Alignments.Vacuum.IGPs
					/// </summary>
					public const string AsString = "Instrument.Alignments.Vacuum.IGPs";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}

					public static class EColumn {
						/// <summary>
						/// Instrument.Alignments.Vacuum.IGPs.EColumn
						/// </summary>
						public const string AsString = "Instrument.Alignments.Vacuum.IGPs.EColumn";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}

						public static class IGP_Lower_Off {
							/// <summary>
							/// Instrument.Alignments.Vacuum.IGPs.EColumn.IGP_Lower_Off
							/// </summary>
							public const string AsString = "Instrument.Alignments.Vacuum.IGPs.EColumn.IGP_Lower_Off";

							/// <summary>Returns the path literal as a string value.</summary>
							public static string ToString() {
								return AsString;
							}
						}

						public static class IGP_Lower_On {
							/// <summary>
							/// Instrument.Alignments.Vacuum.IGPs.EColumn.IGP_Lower_On
							/// </summary>
							public const string AsString = "Instrument.Alignments.Vacuum.IGPs.EColumn.IGP_Lower_On";

							/// <summary>Returns the path literal as a string value.</summary>
							public static string ToString() {
								return AsString;
							}
						}

						public static class IGP_Upper_Off {
							/// <summary>
							/// Instrument.Alignments.Vacuum.IGPs.EColumn.IGP_Upper_Off
							/// </summary>
							public const string AsString = "Instrument.Alignments.Vacuum.IGPs.EColumn.IGP_Upper_Off";

							/// <summary>Returns the path literal as a string value.</summary>
							public static string ToString() {
								return AsString;
							}
						}

						public static class IGP_Upper_On {
							/// <summary>
							/// Instrument.Alignments.Vacuum.IGPs.EColumn.IGP_Upper_On
							/// </summary>
							public const string AsString = "Instrument.Alignments.Vacuum.IGPs.EColumn.IGP_Upper_On";

							/// <summary>Returns the path literal as a string value.</summary>
							public static string ToString() {
								return AsString;
							}
						}

					}

					/// <summary>
					/// Shares its name with Vacuum.IColumn but yields the path with IGPs inserted.
					/// The same scoping rule applies as for EColumn.
					/// </summary>
					public static class IColumn {
						/// <summary>
						/// Instrument.Alignments.Vacuum.IGPs.IColumn
						/// </summary>
						public const string AsString = "Instrument.Alignments.Vacuum.IGPs.IColumn";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}

						public static class IGP_Off {
							/// <summary>
							/// Instrument.Alignments.Vacuum.IGPs.IColumn.IGP_Off
							/// </summary>
							public const string AsString = "Instrument.Alignments.Vacuum.IGPs.IColumn.IGP_Off";

							/// <summary>Returns the path literal as a string value.</summary>
							public static string ToString() {
								return AsString;
							}
						}

						public static class IGP_On {
							/// <summary>
							/// Instrument.Alignments.Vacuum.IGPs.IColumn.IGP_On
							/// </summary>
							public const string AsString = "Instrument.Alignments.Vacuum.IGPs.IColumn.IGP_On";

							/// <summary>Returns the path literal as a string value.</summary>
							public static string ToString() {
								return AsString;
							}
						}

						public static class IGP_DP_Pump_On {
							/// <summary>
							/// Instrument.Alignments.Vacuum.IGPs.IColumn.IGP_DP_Pump_On
							/// </summary>
							public const string AsString = "Instrument.Alignments.Vacuum.IGPs.IColumn.IGP_DP_Pump_On";

							/// <summary>Returns the path literal as a string value.</summary>
							public static string ToString() {
								return AsString;
							}
						}

						public static class IGP_DP_On {
							/// <summary>
							/// Instrument.Alignments.Vacuum.IGPs.IColumn.IGP_DP_On
							/// </summary>
							public const string AsString = "Instrument.Alignments.Vacuum.IGPs.IColumn.IGP_DP_On";

							/// <summary>Returns the path literal as a string value.</summary>
							public static string ToString() {
								return AsString;
							}
						}

						public static class IGP_DP_Off {
							/// <summary>
							/// Instrument.Alignments.Vacuum.IGPs.IColumn.IGP_DP_Off
							/// </summary>
							public const string AsString = "Instrument.Alignments.Vacuum.IGPs.IColumn.IGP_DP_Off";

							/// <summary>Returns the path literal as a string value.</summary>
							public static string ToString() {
								return AsString;
							}
						}

						public static class IGP_DP_On_Safe {
							/// <summary>
							/// Instrument.Alignments.Vacuum.IGPs.IColumn.IGP_DP_On_Safe
							/// </summary>
							public const string AsString = "Instrument.Alignments.Vacuum.IGPs.IColumn.IGP_DP_On_Safe";

							/// <summary>Returns the path literal as a string value.</summary>
							public static string ToString() {
								return AsString;
							}
						}

						public static class IGP_DP_Vent_Off {
							/// <summary>
							/// Instrument.Alignments.Vacuum.IGPs.IColumn.IGP_DP_Vent_Off
							/// </summary>
							public const string AsString = "Instrument.Alignments.Vacuum.IGPs.IColumn.IGP_DP_Vent_Off";

							/// <summary>Returns the path literal as a string value.</summary>
							public static string ToString() {
								return AsString;
							}
						}

					}

				}

				public static class Loadlock {
					/// <summary>
					/// Instrument.Alignments.Vacuum.Loadlock
					/// </summary>
					public const string AsString = "Instrument.Alignments.Vacuum.Loadlock";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}

					public static class Vent {
						/// <summary>
						/// Instrument.Alignments.Vacuum.Loadlock.Vent
						/// </summary>
						public const string AsString = "Instrument.Alignments.Vacuum.Loadlock.Vent";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}
					}

					public static class Pump {
						/// <summary>
						/// Instrument.Alignments.Vacuum.Loadlock.Pump
						/// </summary>
						public const string AsString = "Instrument.Alignments.Vacuum.Loadlock.Pump";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}
					}

					public static class ReleaseOptionReservation {
						/// <summary>
						/// Instrument.Alignments.Vacuum.Loadlock.ReleaseOptionReservation
						/// </summary>
						public const string AsString = "Instrument.Alignments.Vacuum.Loadlock.ReleaseOptionReservation";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}
					}

					public static class ReserveForOptionRoughPumping {
						/// <summary>
						/// Instrument.Alignments.Vacuum.Loadlock.ReserveForOptionRoughPumping
						/// </summary>
						public const string AsString = "Instrument.Alignments.Vacuum.Loadlock.ReserveForOptionRoughPumping";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}
					}

					/// <summary>
					/// OpenHint is nested under LIVOpen, and CloseHint under LIVClose. Each hint
					/// path therefore extends its own action's path rather than a shared one.
					/// </summary>
					public static class LIVOpen {
						/// <summary>
						/// Instrument.Alignments.Vacuum.Loadlock.LIVOpen
						/// </summary>
						public const string AsString = "Instrument.Alignments.Vacuum.Loadlock.LIVOpen";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}

						public static class OpenHint {
							/// <summary>
							/// Instrument.Alignments.Vacuum.Loadlock.LIVOpen.OpenHint
							/// </summary>
							public const string AsString = "Instrument.Alignments.Vacuum.Loadlock.LIVOpen.OpenHint";

							/// <summary>Returns the path literal as a string value.</summary>
							public static string ToString() {
								return AsString;
							}
						}

					}

					public static class LIVClose {
						/// <summary>
						/// Instrument.Alignments.Vacuum.Loadlock.LIVClose
						/// </summary>
						public const string AsString = "Instrument.Alignments.Vacuum.Loadlock.LIVClose";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}

						public static class CloseHint {
							/// <summary>
							/// Instrument.Alignments.Vacuum.Loadlock.LIVClose.CloseHint
							/// </summary>
							public const string AsString = "Instrument.Alignments.Vacuum.Loadlock.LIVClose.CloseHint";

							/// <summary>Returns the path literal as a string value.</summary>
							public static string ToString() {
								return AsString;
							}
						}

					}

					public static class CLVOpen {
						/// <summary>
						/// Instrument.Alignments.Vacuum.Loadlock.CLVOpen
						/// </summary>
						public const string AsString = "Instrument.Alignments.Vacuum.Loadlock.CLVOpen";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}

						public static class OpenHint {
							/// <summary>
							/// Instrument.Alignments.Vacuum.Loadlock.CLVOpen.OpenHint
							/// </summary>
							public const string AsString = "Instrument.Alignments.Vacuum.Loadlock.CLVOpen.OpenHint";

							/// <summary>Returns the path literal as a string value.</summary>
							public static string ToString() {
								return AsString;
							}
						}

					}

					public static class CLVClose {
						/// <summary>
						/// Instrument.Alignments.Vacuum.Loadlock.CLVClose
						/// </summary>
						public const string AsString = "Instrument.Alignments.Vacuum.Loadlock.CLVClose";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}

						public static class CloseHint {
							/// <summary>
							/// Instrument.Alignments.Vacuum.Loadlock.CLVClose.CloseHint
							/// </summary>
							public const string AsString = "Instrument.Alignments.Vacuum.Loadlock.CLVClose.CloseHint";

							/// <summary>Returns the path literal as a string value.</summary>
							public static string ToString() {
								return AsString;
							}
						}

					}

				}

				public static class ResetPVPHours {
					/// <summary>
					/// Instrument.Alignments.Vacuum.ResetPVPHours
					/// </summary>
					public const string AsString = "Instrument.Alignments.Vacuum.ResetPVPHours";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class ResetPVPHoursLeft {
					/// <summary>
					/// Instrument.Alignments.Vacuum.ResetPVPHoursLeft
					/// </summary>
					public const string AsString = "Instrument.Alignments.Vacuum.ResetPVPHoursLeft";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class ResetValuePVPHoursLeft {
					/// <summary>
					/// Instrument.Alignments.Vacuum.ResetValuePVPHoursLeft
					/// </summary>
					public const string AsString = "Instrument.Alignments.Vacuum.ResetValuePVPHoursLeft";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class StartHVG {
					/// <summary>
					/// Instrument.Alignments.Vacuum.StartHVG
					/// </summary>
					public const string AsString = "Instrument.Alignments.Vacuum.StartHVG";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class StopHVG {
					/// <summary>
					/// Instrument.Alignments.Vacuum.StopHVG
					/// </summary>
					public const string AsString = "Instrument.Alignments.Vacuum.StopHVG";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

			}

			/// <summary>
			/// Within Instrument.Alignments and its nested classes, the simple name Console binds
			/// to this class, not to System.Console. Code in that scope that writes to the system
			/// console must use the fully qualified name.
			/// </summary>
			public static class Console {
				/// <summary>
				/// Instrument.Alignments.Console
				/// </summary>
				public const string AsString = "Instrument.Alignments.Console";

				/// <summary>Returns the path literal as a string value.</summary>
				public static string ToString() {
					return AsString;
				}

				public static class LevelingControl {
					/// <summary>
					/// Instrument.Alignments.Console.LevelingControl
					/// </summary>
					public const string AsString = "Instrument.Alignments.Console.LevelingControl";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class ApertureHeating {
					/// <summary>
					/// Instrument.Alignments.Console.ApertureHeating
					/// </summary>
					public const string AsString = "Instrument.Alignments.Console.ApertureHeating";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class WaterCooling {
					/// <summary>
					/// Instrument.Alignments.Console.WaterCooling
					/// </summary>
					public const string AsString = "Instrument.Alignments.Console.WaterCooling";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

			}

			/// <summary>
			/// Alignments.Exchange is separate from Alignments.SpecimenExchange. The two prefixes
			/// do not overlap, so an entry moved between them changes its path.
			/// </summary>
			public static class Exchange {
				/// <summary>
				/// Instrument.Alignments.Exchange
				/// </summary>
				public const string AsString = "Instrument.Alignments.Exchange";

				/// <summary>Returns the path literal as a string value.</summary>
				public static string ToString() {
					return AsString;
				}

				public static class PushAlignmentSampleToAllHolders {
					/// <summary>
					/// Instrument.Alignments.Exchange.PushAlignmentSampleToAllHolders
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.PushAlignmentSampleToAllHolders";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class PushFaradayCupSampleToAllHolders {
					/// <summary>
					/// Instrument.Alignments.Exchange.PushFaradayCupSampleToAllHolders
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.PushFaradayCupSampleToAllHolders";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class SetHolderOnStage {
					/// <summary>
					/// Instrument.Alignments.Exchange.SetHolderOnStage
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.SetHolderOnStage";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class AlignableSamples {
					/// <summary>
					/// Instrument.Alignments.Exchange.AlignableSamples
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.AlignableSamples";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class SpecimenIsHidden {
					/// <summary>
					/// Instrument.Alignments.Exchange.SpecimenIsHidden
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.SpecimenIsHidden";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class SpecimenIsAligned {
					/// <summary>
					/// Instrument.Alignments.Exchange.SpecimenIsAligned
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.SpecimenIsAligned";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				/// <summary>
				/// The entries ending in Browse are separate paths from their counterparts without
				/// the suffix, such as SpecimenOffset and SpecimenRadius. Each pair yields two
				/// distinct strings.
				/// </summary>
				public static class SpecimenOffsetBrowse {
					/// <summary>
					/// Instrument.Alignments.Exchange.SpecimenOffsetBrowse
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.SpecimenOffsetBrowse";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class SpecimenRadiusBrowse {
					/// <summary>
					/// Instrument.Alignments.Exchange.SpecimenRadiusBrowse
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.SpecimenRadiusBrowse";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class AvailablePostLoadActionsBrowse {
					/// <summary>
					/// Instrument.Alignments.Exchange.AvailablePostLoadActionsBrowse
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.AvailablePostLoadActionsBrowse";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class SelectablePostLoadActionsBrowse {
					/// <summary>
					/// Instrument.Alignments.Exchange.SelectablePostLoadActionsBrowse
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.SelectablePostLoadActionsBrowse";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class SelectablePostLoadActions {
					/// <summary>
					/// Instrument.Alignments.Exchange.SelectablePostLoadActions
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.SelectablePostLoadActions";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class SpecimenUserName {
					/// <summary>
					/// Instrument.Alignments.Exchange.SpecimenUserName
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.SpecimenUserName";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class SelectedPostLoadActionsBrowse {
					/// <summary>
					/// Instrument.Alignments.Exchange.SelectedPostLoadActionsBrowse
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.SelectedPostLoadActionsBrowse";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class SpecimenTypeIDPropertyBrowse {
					/// <summary>
					/// Instrument.Alignments.Exchange.SpecimenTypeIDPropertyBrowse
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.SpecimenTypeIDPropertyBrowse";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class HolderNotchOrientationReferenceBrowse {
					/// <summary>
					/// Instrument.Alignments.Exchange.HolderNotchOrientationReferenceBrowse
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.HolderNotchOrientationReferenceBrowse";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class AllowEmptyHolder {
					/// <summary>
					/// Instrument.Alignments.Exchange.AllowEmptyHolder
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.AllowEmptyHolder";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class ClampSensorEnabled {
					/// <summary>
					/// Instrument.Alignments.Exchange.ClampSensorEnabled
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.ClampSensorEnabled";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class HolderUserName {
					/// <summary>
					/// Instrument.Alignments.Exchange.HolderUserName
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.HolderUserName";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class IfWaferRequireClamped {
					/// <summary>
					/// Instrument.Alignments.Exchange.IfWaferRequireClamped
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.IfWaferRequireClamped";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class NotchOrientationReference {
					/// <summary>
					/// Instrument.Alignments.Exchange.NotchOrientationReference
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.NotchOrientationReference";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class WaferSensorEnabled {
					/// <summary>
					/// Instrument.Alignments.Exchange.WaferSensorEnabled
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.WaferSensorEnabled";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class DefaultSpecimenLoadPosition {
					/// <summary>
					/// Instrument.Alignments.Exchange.DefaultSpecimenLoadPosition
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.DefaultSpecimenLoadPosition";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class SelectedPostLoadActions {
					/// <summary>
					/// Instrument.Alignments.Exchange.SelectedPostLoadActions
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.SelectedPostLoadActions";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class SpecimenOffset {
					/// <summary>
					/// Instrument.Alignments.Exchange.SpecimenOffset
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.SpecimenOffset";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class EucentricRawZ {
					/// <summary>
					/// Instrument.Alignments.Exchange.EucentricRawZ
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.EucentricRawZ";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class SpecimenDefaultOrientation {
					/// <summary>
					/// Instrument.Alignments.Exchange.SpecimenDefaultOrientation
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.SpecimenDefaultOrientation";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class SpecimenPositionFile {
					/// <summary>
					/// Instrument.Alignments.Exchange.SpecimenPositionFile
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.SpecimenPositionFile";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class SpecimenTypeID {
					/// <summary>
					/// Instrument.Alignments.Exchange.SpecimenTypeID
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.SpecimenTypeID";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class SpecimenHolderOffset {
					/// <summary>
					/// Instrument.Alignments.Exchange.SpecimenHolderOffset
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.SpecimenHolderOffset";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class SubSpecimenOffsetR {
					/// <summary>
					/// Instrument.Alignments.Exchange.SubSpecimenOffsetR
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.SubSpecimenOffsetR";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class QQWSideWidth {
					/// <summary>
					/// Instrument.Alignments.Exchange.QQWSideWidth
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.QQWSideWidth";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class QQWSideHeight {
					/// <summary>
					/// Instrument.Alignments.Exchange.QQWSideHeight
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.QQWSideHeight";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class SpecimenRadius {
					/// <summary>
					/// Instrument.Alignments.Exchange.SpecimenRadius
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.SpecimenRadius";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class AlignmentModeOn {
					/// <summary>
					/// Instrument.Alignments.Exchange.AlignmentModeOn
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.AlignmentModeOn";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class FIBApertureOnUnload {
					/// <summary>
					/// Instrument.Alignments.Exchange.FIBApertureOnUnload
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.FIBApertureOnUnload";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class FIBHTOnUnload {
					/// <summary>
					/// Instrument.Alignments.Exchange.FIBHTOnUnload
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.FIBHTOnUnload";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class FIBDefaultApertureOnLoad {
					/// <summary>
					/// Instrument.Alignments.Exchange.FIBDefaultApertureOnLoad
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.FIBDefaultApertureOnLoad";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class FIBDefaultHTOnLoad {
					/// <summary>
					/// Instrument.Alignments.Exchange.FIBDefaultHTOnLoad
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.FIBDefaultHTOnLoad";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class FIBApertureOnLoad {
					/// <summary>
					/// Instrument.Alignments.Exchange.FIBApertureOnLoad
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.FIBApertureOnLoad";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class SEMCurrentIndexOnLoad {
					/// <summary>
					/// Instrument.Alignments.Exchange.SEMCurrentIndexOnLoad
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.SEMCurrentIndexOnLoad";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class FIBHTOnLoad {
					/// <summary>
					/// Instrument.Alignments.Exchange.FIBHTOnLoad
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.FIBHTOnLoad";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class SEMHTOnLoad {
					/// <summary>
					/// Instrument.Alignments.Exchange.SEMHTOnLoad
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.SEMHTOnLoad";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				/// <summary>
				/// SEMModeOnLoad is a value path with its own AvailableStates child.
				/// SetSEMModeOnLoad, below, is a separate sibling path and is not nested under it.
				/// </summary>
				public static class SEMModeOnLoad {
					/// <summary>
					/// Instrument.Alignments.Exchange.SEMModeOnLoad
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.SEMModeOnLoad";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}

					public static class AvailableStates {
						/// <summary>
						/// Instrument.Alignments.Exchange.SEMModeOnLoad.AvailableStates
						/// </summary>
						public const string AsString = "Instrument.Alignments.Exchange.SEMModeOnLoad.AvailableStates";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}
					}

				}

				public static class SetSEMModeOnLoad {
					/// <summary>
					/// Instrument.Alignments.Exchange.SetSEMModeOnLoad
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.SetSEMModeOnLoad";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class EFEMDefaultSample {
					/// <summary>
					/// Instrument.Alignments.Exchange.EFEMDefaultSample
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.EFEMDefaultSample";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class MinCoincidentRawZ {
					/// <summary>
					/// Instrument.Alignments.Exchange.MinCoincidentRawZ
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.MinCoincidentRawZ";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class MaxCoincidentRawZ {
					/// <summary>
					/// Instrument.Alignments.Exchange.MaxCoincidentRawZ
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.MaxCoincidentRawZ";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class DetectedHolderID {
					/// <summary>
					/// Instrument.Alignments.Exchange.DetectedHolderID
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.DetectedHolderID";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class AlignCameraPos1 {
					/// <summary>
					/// Instrument.Alignments.Exchange.AlignCameraPos1
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.AlignCameraPos1";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class AlignCameraPos2 {
					/// <summary>
					/// Instrument.Alignments.Exchange.AlignCameraPos2
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.AlignCameraPos2";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class AlignCameraPos3 {
					/// <summary>
					/// Instrument.Alignments.Exchange.AlignCameraPos3
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.AlignCameraPos3";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class SaveExchangeXYRTZ {
					/// <summary>
					/// Instrument.Alignments.Exchange.SaveExchangeXYRTZ
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.SaveExchangeXYRTZ";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class SaveExchangeRClampOpenStart {
					/// <summary>
					/// Instrument.Alignments.Exchange.SaveExchangeRClampOpenStart
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.SaveExchangeRClampOpenStart";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				/// <summary>
				/// The _rad suffix is part of the literal itself. Renaming the class without
				/// editing the string leaves the old path in place.
				/// </summary>
				public static class ExchangeRMeasureStroke_rad {
					/// <summary>
					/// Instrument.Alignments.Exchange.ExchangeRMeasureStroke_rad
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.ExchangeRMeasureStroke_rad";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class ExchangeRClampStroke_rad {
					/// <summary>
					/// Instrument.Alignments.Exchange.ExchangeRClampStroke_rad
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.ExchangeRClampStroke_rad";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class ExchangeSummary {
					/// <summary>
					/// Instrument.Alignments.Exchange.ExchangeSummary
					/// </summary>
					public const string AsString = "Instrument.Alignments.Exchange.ExchangeSummary";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

			}

		}

		public static class GIS {
			/// <summary>
			/// Instrument.GIS
			/// </summary>
			public const string AsString = "Instrument.GIS";

			/// <summary>Returns the path literal as a string value.</summary>
			public static string ToString() {
				return AsString;
			}

			/// <summary>
			/// The literal contains a {0} composite-format slot, as do the literals of every class
			/// nested here. Callers must fill it, for example with string.Format(AsString, 2),
			/// which gives "Instrument.GIS.Port2". Passed as is, the braces stay in the path.
			/// </summary>
			public static class Port_PLACEHOLDER {
				/// <summary>
				/// Instrument.GIS.Port{0}
				/// </summary>
				public const string AsString = "Instrument.GIS.Port{0}";

				/// <summary>Returns the path literal as a string value.</summary>
				public static string ToString() {
					// Returns the unformatted template with {0} still present. It does not return
					// a usable port path.
					return AsString;
				}

				/// <summary>
				/// Heater, Needle, Temperature and Valve each prefix their literal with the Port{0}
				/// template. Each needs the same port argument that the Port path uses.
				/// </summary>
				public static class Heater {
					/// <summary>
					/// Instrument.GIS.Port{0}.Heater
					/// </summary>
					public const string AsString = "Instrument.GIS.Port{0}.Heater";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}

					public static class AvailableStates {
						/// <summary>
						/// Instrument.GIS.Port{0}.Heater.AvailableStates
						/// </summary>
						public const string AsString = "Instrument.GIS.Port{0}.Heater.AvailableStates";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}
					}

				}

				public static class Needle {
					/// <summary>
					/// Instrument.GIS.Port{0}.Needle
					/// </summary>
					public const string AsString = "Instrument.GIS.Port{0}.Needle";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}

					public static class AvailableStates {
						/// <summary>
						/// Instrument.GIS.Port{0}.Needle.AvailableStates
						/// </summary>
						public const string AsString = "Instrument.GIS.Port{0}.Needle.AvailableStates";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}
					}

					/// <summary>
					/// Needle.Hint and Valve.Hint both end in Hint but sit under different parents.
					/// With the same port number they still format to different paths.
					/// </summary>
					public static class Hint {
						/// <summary>
						/// Instrument.GIS.Port{0}.Needle.Hint
						/// </summary>
						public const string AsString = "Instrument.GIS.Port{0}.Needle.Hint";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}
					}

				}

				public static class Temperature {
					/// <summary>
					/// Instrument.GIS.Port{0}.Temperature
					/// </summary>
					public const string AsString = "Instrument.GIS.Port{0}.Temperature";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class Valve {
					/// <summary>
					/// Instrument.GIS.Port{0}.Valve
					/// </summary>
					public const string AsString = "Instrument.GIS.Port{0}.Valve";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}

					public static class Hint {
						/// <summary>
						/// Instrument.GIS.Port{0}.Valve.Hint
						/// </summary>
						public const string AsString = "Instrument.GIS.Port{0}.Valve.Hint";

						/// <summary>Returns the path literal as a string value.</summary>
						public static string ToString() {
							return AsString;
						}
					}

				}

			}

			/// <summary>
			/// LimitPressure sits directly under GIS, outside Port_PLACEHOLDER. It has no {0} slot
			/// and needs no formatting.
			/// </summary>
			public static class LimitPressure {
				/// <summary>
				/// Instrument.GIS.LimitPressure
				/// </summary>
				public const string AsString = "Instrument.GIS.LimitPressure";

				/// <summary>Returns the path literal as a string value.</summary>
				public static string ToString() {
					return AsString;
				}
			}

		}

		public static partial class RetractableDevices {
			/// <summary>
			/// Instrument.RetractableDevices
			/// </summary>
			public const string AsString = "Instrument.RetractableDevices";

			/// <summary>Returns the path literal as a string value.</summary>
			public static string ToString() {
				// This partial class may gain members from other declarations. Its own path stays
				// the value of this AsString.
				return AsString;
			}

			public static partial class BIPS {
				/// <summary>
				/// Instrument.RetractableDevices.BIPS
				/// </summary>
				public const string AsString = "Instrument.RetractableDevices.BIPS";

				/// <summary>Returns the path literal as a string value.</summary>
				public static string ToString() {
					// Hint_Insert and Hint_Retract are siblings under BIPS. Neither is nested
					// under an insert or retract action path.
					return AsString;
				}

				public static class Hint_Insert {
					/// <summary>
					/// Instrument.RetractableDevices.BIPS.Hint_Insert
					/// </summary>
					public const string AsString = "Instrument.RetractableDevices.BIPS.Hint_Insert";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

				public static class Hint_Retract {
					/// <summary>
					/// Instrument.RetractableDevices.BIPS.Hint_Retract
					/// </summary>
					public const string AsString = "Instrument.RetractableDevices.BIPS.Hint_Retract";

					/// <summary>Returns the path literal as a string value.</summary>
					public static string ToString() {
						return AsString;
					}
				}

			}

		}

	}

}
