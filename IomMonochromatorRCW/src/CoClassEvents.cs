/*
 * Declares the monochromator coclasses' events as public virtual extern members, so += and -= on a
 * coclass instance run add and remove accessors that the runtime supplies rather than C# code.
 * Each class carries the events of its own events interface. The excitation and potential classes
 * share ActualChanged, MaximumChanged, SetpointChanged and RampingStepChanged by name, but each
 * uses its own delegate type, so a handler written for one does not fit the other; only the
 * potential class has OffsetChanged.
 */
using System;
using System.Runtime.InteropServices;

namespace IomMonochromatorRCW
{
	public partial class coMonochromatorClass
	{
		/// <summary>
		/// StateChanged here and on coLowEnergySpreadClass have distinct delegate types despite the
		/// shared name.
		/// </summary>
		public virtual extern event IMonochromatorEvents_StateChangedEventHandler StateChanged;
	}

	public partial class coMonochromatorExcitationClass
	{
		public virtual extern event IMonochromatorExcitationEvents_ActualChangedEventHandler ActualChanged;
		public virtual extern event IMonochromatorExcitationEvents_MaximumChangedEventHandler MaximumChanged;
		public virtual extern event IMonochromatorExcitationEvents_SetpointChangedEventHandler SetpointChanged;
		public virtual extern event IMonochromatorExcitationEvents_RampingStepChangedEventHandler RampingStepChanged;
	}

	public partial class coMonochromatorPotentialClass
	{
		public virtual extern event IMonochromatorPotentialEvents_ActualChangedEventHandler ActualChanged;
		public virtual extern event IMonochromatorPotentialEvents_MaximumChangedEventHandler MaximumChanged;
		public virtual extern event IMonochromatorPotentialEvents_SetpointChangedEventHandler SetpointChanged;
		public virtual extern event IMonochromatorPotentialEvents_OffsetChangedEventHandler OffsetChanged;
		public virtual extern event IMonochromatorPotentialEvents_RampingStepChangedEventHandler RampingStepChanged;
	}

	public partial class coMonochromatorShiftlessCorrectionSettingsClass
	{
		public virtual extern event IMonochromatorShiftlessCorrectionSettingsEvents_CorrectionFactorStigmatorXChangedEventHandler CorrectionFactorStigmatorXChanged;
		public virtual extern event IMonochromatorShiftlessCorrectionSettingsEvents_CorrectionFactorStigmatorYChangedEventHandler CorrectionFactorStigmatorYChanged;
		public virtual extern event IMonochromatorShiftlessCorrectionSettingsEvents_CorrectionFactorFocusChangedEventHandler CorrectionFactorFocusChanged;
	}

	public partial class coLowEnergySpreadClass
	{
		public virtual extern event ILowEnergySpreadEvents_StateChangedEventHandler StateChanged;
	}

	public partial class coMonochromatorAlignmentsClass
	{
		public virtual extern event IMonochromatorAlignmentsEvents_SlitWobblerStateChangedEventHandler SlitWobblerStateChanged;
	}
}
