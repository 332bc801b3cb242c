/*
 * Connects the events of four _Event interfaces to add_ and remove_ methods on their provider
 * classes. Each event is implemented explicitly, so callers reach it only through its interface.
 * Each accessor passes the delegate straight to the matching method of the same class, with no
 * checks of its own.
 */
using System;
using System.Runtime.InteropServices;

namespace Iom4AcquisitionServiceRCW
{
	internal sealed partial class ICalibrationEvents_EventProvider
	{
		/// <summary>
		/// Subscribing and unsubscribing take separate paths. add calls add_StatusChanged and
		/// remove calls remove_StatusChanged, so what happens to a duplicate or unknown delegate is
		/// decided there.
		/// </summary>
		event ICalibrationEvents_StatusChangedEventHandler ICalibrationEvents_Event.StatusChanged
		{
			add { add_StatusChanged(value); }
			remove { remove_StatusChanged(value); }
		}

		event ICalibrationEvents_ProgressChangedEventHandler ICalibrationEvents_Event.ProgressChanged
		{
			add { add_ProgressChanged(value); }
			remove { remove_ProgressChanged(value); }
		}

		event ICalibrationEvents_ProgressInfoChangedEventHandler ICalibrationEvents_Event.ProgressInfoChanged
		{
			add { add_ProgressInfoChanged(value); }
			remove { remove_ProgressInfoChanged(value); }
		}

		event ICalibrationEvents_PreconditionStatusChangedEventHandler ICalibrationEvents_Event.PreconditionStatusChanged
		{
			add { add_PreconditionStatusChanged(value); }
			remove { remove_PreconditionStatusChanged(value); }
		}
	}

	internal sealed partial class IEdxTraceEvents_EventProvider
	{
		/// <summary>
		/// IEdxTraceEvents and IEdxTraceExportEvents both name an IsBusyChanged event, but their
		/// handler delegate types differ. A delegate built for one cannot be attached to the other.
		/// </summary>
		event IEdxTraceEvents_IsBusyChangedEventHandler IEdxTraceEvents_Event.IsBusyChanged
		{
			add { add_IsBusyChanged(value); }
			remove { remove_IsBusyChanged(value); }
		}
	}

	internal sealed partial class IEdxTraceExportEvents_EventProvider
	{
		event IEdxTraceExportEvents_IsBusyChangedEventHandler IEdxTraceExportEvents_Event.IsBusyChanged
		{
			add { add_IsBusyChanged(value); }
			remove { remove_IsBusyChanged(value); }
		}
	}

	internal sealed partial class IFruInfoEvents_EventProvider
	{
		event IFruInfoEvents_FruInfoChangedEventHandler IFruInfoEvents_Event.FruInfoChanged
		{
			add { add_FruInfoChanged(value); }
			remove { remove_FruInfoChanged(value); }
		}
	}
}
