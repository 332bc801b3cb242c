/*
 * Implements the monochromator events interfaces on their internal provider classes, each event
 * forwarding the handler given to += or -= to the class's add_ or remove_ method of the same name.
 * The events are explicit interface implementations, so they are reached only through the _Event
 * interfaces; coMonochromatorAlignmentOffset and coMonochromatorAlignmentShiftOffset, for
 * instance, inherit the offset and shift-offset _Event interfaces whose events two of these
 * classes implement. No accessor keeps state or checks its argument, so a null or repeated handler
 * is left to the add_ and remove_ methods.
 */
using System;
using System.Runtime.InteropServices;

namespace IomMonochromatorRCW
{
	internal sealed partial class ILowEnergySpreadEvents_EventProvider
	{
		/// <summary>
		/// The low energy spread provider has a single StateChanged event, forwarded like the rest.
		/// </summary>
		event ILowEnergySpreadEvents_StateChangedEventHandler ILowEnergySpreadEvents_Event.StateChanged
		{
			add { add_StateChanged(value); }
			remove { remove_StateChanged(value); }
		}
	}

	internal sealed partial class IMonochromatorAlignmentOffsetEvents_EventProvider
	{
		/// <summary>
		/// The plain offset provider has AlignedChanged and UserChanged; the shift-offset provider
		/// below repeats both with its own delegate types and adds two compensation events.
		/// </summary>
		event IMonochromatorAlignmentOffsetEvents_AlignedChangedEventHandler IMonochromatorAlignmentOffsetEvents_Event.AlignedChanged
		{
			add { add_AlignedChanged(value); }
			remove { remove_AlignedChanged(value); }
		}

		event IMonochromatorAlignmentOffsetEvents_UserChangedEventHandler IMonochromatorAlignmentOffsetEvents_Event.UserChanged
		{
			add { add_UserChanged(value); }
			remove { remove_UserChanged(value); }
		}
	}

	internal sealed partial class IMonochromatorAlignmentShiftOffsetEvents_EventProvider
	{
		event IMonochromatorAlignmentShiftOffsetEvents_AlignedChangedEventHandler IMonochromatorAlignmentShiftOffsetEvents_Event.AlignedChanged
		{
			add { add_AlignedChanged(value); }
			remove { remove_AlignedChanged(value); }
		}

		event IMonochromatorAlignmentShiftOffsetEvents_UserChangedEventHandler IMonochromatorAlignmentShiftOffsetEvents_Event.UserChanged
		{
			add { add_UserChanged(value); }
			remove { remove_UserChanged(value); }
		}

		/// <summary>
		/// These two compensation events exist only on shift offsets, which
		/// IMonochromatorAlignments returns for ShiftX and ShiftY; Focus returns the plain offset
		/// type, which lacks them.
		/// </summary>
		event IMonochromatorAlignmentShiftOffsetEvents_FocusShiftCompensationChangedEventHandler IMonochromatorAlignmentShiftOffsetEvents_Event.FocusShiftCompensationChanged
		{
			add { add_FocusShiftCompensationChanged(value); }
			remove { remove_FocusShiftCompensationChanged(value); }
		}

		event IMonochromatorAlignmentShiftOffsetEvents_StigmatorShiftCompensationChangedEventHandler IMonochromatorAlignmentShiftOffsetEvents_Event.StigmatorShiftCompensationChanged
		{
			add { add_StigmatorShiftCompensationChanged(value); }
			remove { remove_StigmatorShiftCompensationChanged(value); }
		}
	}

	internal sealed partial class IMonochromatorAlignmentsEvents_EventProvider
	{
		/// <summary>
		/// SlitWobblerStateChanged is also declared as an extern event on
		/// coMonochromatorAlignmentsClass; this provider serves subscribers that hold the _Event
		/// interface.
		/// </summary>
		event IMonochromatorAlignmentsEvents_SlitWobblerStateChangedEventHandler IMonochromatorAlignmentsEvents_Event.SlitWobblerStateChanged
		{
			add { add_SlitWobblerStateChanged(value); }
			remove { remove_SlitWobblerStateChanged(value); }
		}
	}

	internal sealed partial class IMonochromatorOutputsEvents_EventProvider
	{
		/// <summary>
		/// Five output events, each forwarded the same way. Adding one takes a matching event on
		/// IMonochromatorOutputsEvents_Event, because an explicit implementation must name an
		/// existing interface member, and add_ and remove_ methods of the same name.
		/// </summary>
		event IMonochromatorOutputsEvents_CoilCurrentChangedEventHandler IMonochromatorOutputsEvents_Event.CoilCurrentChanged
		{
			add { add_CoilCurrentChanged(value); }
			remove { remove_CoilCurrentChanged(value); }
		}

		event IMonochromatorOutputsEvents_MainDeflectionChangedEventHandler IMonochromatorOutputsEvents_Event.MainDeflectionChanged
		{
			add { add_MainDeflectionChanged(value); }
			remove { remove_MainDeflectionChanged(value); }
		}

		event IMonochromatorOutputsEvents_DeflectionYChangedEventHandler IMonochromatorOutputsEvents_Event.DeflectionYChanged
		{
			add { add_DeflectionYChanged(value); }
			remove { remove_DeflectionYChanged(value); }
		}

		event IMonochromatorOutputsEvents_StigmatorXChangedEventHandler IMonochromatorOutputsEvents_Event.StigmatorXChanged
		{
			add { add_StigmatorXChanged(value); }
			remove { remove_StigmatorXChanged(value); }
		}

		event IMonochromatorOutputsEvents_StigmatorYChangedEventHandler IMonochromatorOutputsEvents_Event.StigmatorYChanged
		{
			add { add_StigmatorYChanged(value); }
			remove { remove_StigmatorYChanged(value); }
		}
	}

	internal sealed partial class IMonochromatorShiftlessCorrectionSettingsEvents_EventProvider
	{
		/// <summary>
		/// The same three correction-factor events that
		/// coMonochromatorShiftlessCorrectionSettingsClass declares as extern events, here
		/// implemented for the _Event interface.
		/// </summary>
		event IMonochromatorShiftlessCorrectionSettingsEvents_CorrectionFactorStigmatorXChangedEventHandler IMonochromatorShiftlessCorrectionSettingsEvents_Event.CorrectionFactorStigmatorXChanged
		{
			add { add_CorrectionFactorStigmatorXChanged(value); }
			remove { remove_CorrectionFactorStigmatorXChanged(value); }
		}

		event IMonochromatorShiftlessCorrectionSettingsEvents_CorrectionFactorStigmatorYChangedEventHandler IMonochromatorShiftlessCorrectionSettingsEvents_Event.CorrectionFactorStigmatorYChanged
		{
			add { add_CorrectionFactorStigmatorYChanged(value); }
			remove { remove_CorrectionFactorStigmatorYChanged(value); }
		}

		event IMonochromatorShiftlessCorrectionSettingsEvents_CorrectionFactorFocusChangedEventHandler IMonochromatorShiftlessCorrectionSettingsEvents_Event.CorrectionFactorFocusChanged
		{
			add { add_CorrectionFactorFocusChanged(value); }
			remove { remove_CorrectionFactorFocusChanged(value); }
		}
	}
}
