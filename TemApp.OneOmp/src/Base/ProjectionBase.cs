/*
 * Defines an abstract base for a projection-system model that exposes the IProjection interface on
 * top of protected abstract members a subclass must implement. The constructor checks and stores
 * the platform access, instrument and column object, and creates a logger for the concrete type.
 * Every explicit IProjection member forwards to its protected counterpart inside COMUtils.Try,
 * passing typeof(OpticsException) and a message function that calls OverrideCOMMessage with the
 * interface member's name. Camera length and magnification results are either mapped to their
 * DisplayValue numbers or passed on as full objects. The two change events are private, exposed
 * only through IProjection, and raised by posting to the platform's event dispatcher.
 */
using System;
using System.Drawing;
using System.Linq;
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.SharedObjects;
using TemApp.Core.Utilities.Dispatchers;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.IOM4;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.Base
{
	/// <summary>
	/// TIOMIColumn is only constrained to be a reference type; the base never reads it, it only
	/// stores it in IOMColumn for subclasses, so the column's shape is fixed by each concrete
	/// projection.
	/// </summary>
	public abstract class ProjectionBase<TIOMIColumn> : CacheableModel, IProjection where TIOMIColumn : class
	{
		/// <summary>
		/// Each dependency goes through ThrowWhenNull with its parameter name before it is stored,
		/// and the getter-only properties are assigned nowhere else, so they keep these values for
		/// the object's lifetime.
		/// </summary>
		protected ProjectionBase(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, TIOMIColumn iomColumn) : base(disposeStack)
		{
			PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
			Instrument = instrument.ThrowWhenNull(nameof(instrument));
			IOMColumn = iomColumn.ThrowWhenNull(nameof(iomColumn));
			// GetType() is the runtime type, so log entries carry the concrete subclass rather
			// than ProjectionBase.
			Log = new LogMessage(Constants.LogOriginator, GetType());
		}

		protected ILogMessage Log { get; }

		protected IPlatformAccess PlatformAccess { get; }

		protected IInstrument Instrument { get; }

		protected TIOMIColumn IOMColumn { get; }

		protected abstract IProjectionAlignments Alignments { get; }

		/// <summary>
		/// The interface exposes this index as uint too, so no conversion happens between the two,
		/// unlike CameraLengthIndex.
		/// </summary>
		protected abstract uint MagnificationIndex { get; set; }

		protected abstract double Magnification { get; set; }

		protected abstract double Focus { get; set; }

		protected abstract double DeFocus { get; set; }

		protected abstract SizeF ImageBeamShift { get; set; }

		protected abstract SizeF ImageShift { get; set; }

		protected abstract SizeF DiffractionShift { get; set; }

		protected abstract MagnificationSeries MagnificationSeries { get; set; }

		protected abstract bool XLModeOn { get; set; }

		protected abstract OpticalMode OpticalMode { get; }

		protected abstract OpticalSubMode OpticalSubMode { get; }

		protected abstract double ObjectiveExcitation { get; }

		protected abstract ProjectionMode Mode { get; set; }

		protected abstract double CameraLength { get; }

		/// <summary>
		/// Kept as uint here while IProjection.CameraLengthIndex is int; the explicit
		/// implementation below casts in both directions.
		/// </summary>
		protected abstract uint CameraLengthIndex { get; set; }

		/// <summary>
		/// Backs both IProjection.CameraLengths (display values only) and
		/// IProjection.CameraLengthsFull (whole objects), so the two lists come from the same
		/// enumeration source.
		/// </summary>
		protected abstract System.Collections.Generic.IEnumerable<ICameraLength> CameraLengths { get; }

		protected abstract double TemFocus { get; set; }

		protected abstract double TemDefocus { get; set; }

		protected abstract void ResetTemDefocus();

		protected abstract double StemFocus { get; set; }

		protected abstract SizeF DiffractionStigmator { get; set; }

		protected abstract SizeF ObjectiveStigmator { get; set; }

		protected abstract SizeF XStigmator { get; set; }

		protected abstract bool IsObjectiveFocusAvailable { get; }

		protected abstract double ObjectiveFocus { get; set; }

		protected abstract bool IsObjectiveDeFocusAvailable { get; }

		protected abstract double ObjectiveDeFocus { get; set; }

		protected abstract void ResetObjectiveDefocus();

		/// <summary>
		/// A null probeMode is forwarded unchanged from the interface overload, so the subclass
		/// decides what an absent probe mode selects.
		/// </summary>
		protected abstract System.Collections.Generic.IEnumerable<ICameraLength> GetCameraLengths(ProbeMode? probeMode = null);

		protected abstract System.Collections.Generic.IEnumerable<ICameraLength> GetCameraLengths(ObjectiveLensMode objectiveLensMode);

		/// <summary>
		/// Source for both GetTemMagnifications and GetTemMagnificationsFull; the interface keys
		/// are taken unchanged from this dictionary.
		/// </summary>
		protected abstract System.Collections.Generic.IReadOnlyDictionary<uint, IMagnification> GetTemMagnifications(ObjectiveLensMode objectiveLensMode);

		protected abstract void ChangeStemFocus(double deFocusChange);

		/// <summary>
		/// The posted lambda reads MagnificationChanged when the dispatcher runs it, not when Post
		/// is called, so the handler list in effect at run time is used; with no subscribers the
		/// null-conditional call does nothing. Sender is this object.
		/// </summary>
		protected void RaiseMagnificationChanged()
		{
			PlatformAccess.EventDispatcher.Post(() => MagnificationChanged?.Invoke(this, EventArgs.Empty), DispatcherPriority.Default);
		}

		/// <summary>
		/// Works like RaiseMagnificationChanged: posted at Default priority, handlers read at run
		/// time, nothing happens when there are none.
		/// </summary>
		protected void RaiseFullScanFieldOfViewChanged()
		{
			PlatformAccess.EventDispatcher.Post(() => FullScanFieldOfViewChanged?.Invoke(this, EventArgs.Empty), DispatcherPriority.Default);
		}

		/// <summary>
		/// Kept private so outside code can only subscribe through the IProjection accessors below;
		/// subclasses fire it only through RaiseMagnificationChanged.
		/// </summary>
		private event EventHandler<EventArgs> MagnificationChanged;

		private event EventHandler<EventArgs> FullScanFieldOfViewChanged;

		/// <summary>
		/// Explicit add/remove forward straight to the private event, so a handler added through
		/// the interface is the same delegate the Raise method invokes.
		/// </summary>
		event EventHandler<EventArgs> IProjection.MagnificationChanged
		{
			add => MagnificationChanged += value;
			remove => MagnificationChanged -= value;
		}

		event EventHandler<EventArgs> IProjection.FullScanFieldOfViewChanged
		{
			add => FullScanFieldOfViewChanged += value;
			remove => FullScanFieldOfViewChanged -= value;
		}

		/// <summary>
		/// The same pattern repeats for every member below: the protected member is read or written
		/// inside COMUtils.Try, and nameof gives the public interface name, not the protected one,
		/// for OverrideCOMMessage.
		/// </summary>
		IProjectionAlignments IProjection.Alignments => COMUtils.Try(() => Alignments, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.Alignments)));

		uint IProjection.MagnificationIndex
		{
			get => COMUtils.Try(() => MagnificationIndex, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.MagnificationIndex)));
			set => COMUtils.Try(() => MagnificationIndex = value, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.MagnificationIndex)));
		}

		double IProjection.Magnification
		{
			get => COMUtils.Try(() => Magnification, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.Magnification)));
			set => COMUtils.Try(() => Magnification = value, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.Magnification)));
		}

		double IProjection.Focus
		{
			get => COMUtils.Try(() => Focus, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.Focus)));
			set => COMUtils.Try(() => Focus = value, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.Focus)));
		}

		/// <summary>
		/// The interface spelling Defocus maps to the protected DeFocus; the same mismatch appears
		/// for the objective defocus members.
		/// </summary>
		double IProjection.Defocus
		{
			get => COMUtils.Try(() => DeFocus, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.Defocus)));
			set => COMUtils.Try(() => DeFocus = value, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.Defocus)));
		}

		SizeF IProjection.ImageBeamShift
		{
			get => COMUtils.Try(() => ImageBeamShift, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.ImageBeamShift)));
			set => COMUtils.Try(() => ImageBeamShift = value, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.ImageBeamShift)));
		}

		SizeF IProjection.ImageShift
		{
			get => COMUtils.Try(() => ImageShift, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.ImageShift)));
			set => COMUtils.Try(() => ImageShift = value, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.ImageShift)));
		}

		SizeF IProjection.DiffractionShift
		{
			get => COMUtils.Try(() => DiffractionShift, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.DiffractionShift)));
			set => COMUtils.Try(() => DiffractionShift = value, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.DiffractionShift)));
		}

		MagnificationSeries IProjection.MagnificationSeries
		{
			get => COMUtils.Try(() => MagnificationSeries, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.MagnificationSeries)));
			set => COMUtils.Try(() => MagnificationSeries = value, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.MagnificationSeries)));
		}

		bool IProjection.XLModeOn
		{
			get => COMUtils.Try(() => XLModeOn, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.XLModeOn)));
			set => COMUtils.Try(() => XLModeOn = value, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.XLModeOn)));
		}

		OpticalMode IProjection.OpticalMode => COMUtils.Try(() => OpticalMode, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.OpticalMode)));

		OpticalSubMode IProjection.OpticalSubMode => COMUtils.Try(() => OpticalSubMode, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.OpticalSubMode)));

		double IProjection.ObjectiveExcitation => COMUtils.Try(() => ObjectiveExcitation, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.ObjectiveExcitation)));

		ProjectionMode IProjection.Mode
		{
			get => COMUtils.Try(() => Mode, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.Mode)));
			set => COMUtils.Try(() => Mode = value, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.Mode)));
		}

		double IProjection.CameraLength => COMUtils.Try(() => CameraLength, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.CameraLength)));

		int IProjection.CameraLengthIndex
		{
			// The getter widens uint to int in an unchecked context, so an index above
			// int.MaxValue would come back negative; index 3 stays 3.
			get => COMUtils.Try(() => (int) CameraLengthIndex, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.CameraLengthIndex)));
			// The setter casts int to uint, so in an unchecked context a value of -1 reaches
			// CameraLengthIndex as 4294967295 rather than failing at the cast.
			set => COMUtils.Try(() => CameraLengthIndex = (uint) value, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.CameraLengthIndex)));
		}

		/// <summary>
		/// The Select is deferred and runs inside the lambda, so any enumeration done by
		/// ToReadOnlyCopy happens within COMUtils.Try as well; a camera length whose DisplayValue
		/// is 250 appears as 250 in the list.
		/// </summary>
		System.Collections.Generic.IList<double> IProjection.CameraLengths => COMUtils.Try(() => CameraLengths.Select(x => x.DisplayValue).ToReadOnlyCopy(), typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.CameraLengths)));

		/// <summary>
		/// Unlike CameraLengths, this passes the ICameraLength objects themselves, not only their
		/// display values.
		/// </summary>
		System.Collections.Generic.IList<ICameraLength> IProjection.CameraLengthsFull => COMUtils.Try(() => CameraLengths.ToReadOnlyCopy(), typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.CameraLengthsFull)));

		double IProjection.TemFocus
		{
			get => COMUtils.Try(() => TemFocus, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.TemFocus)));
			set => COMUtils.Try(() => TemFocus = value, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.TemFocus)));
		}

		double IProjection.TemDefocus
		{
			get => COMUtils.Try(() => TemDefocus, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.TemDefocus)));
			set => COMUtils.Try(() => TemDefocus = value, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.TemDefocus)));
		}

		void IProjection.ResetTemDefocus()
		{
			// A method group is passed instead of a lambda, since ResetTemDefocus takes no
			// arguments and returns nothing.
			COMUtils.Try(ResetTemDefocus, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.ResetTemDefocus)));
		}

		double IProjection.StemFocus
		{
			get => COMUtils.Try(() => StemFocus, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.StemFocus)));
			set => COMUtils.Try(() => StemFocus = value, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.StemFocus)));
		}

		SizeF IProjection.DiffractionStigmator
		{
			get => COMUtils.Try(() => DiffractionStigmator, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.DiffractionStigmator)));
			set => COMUtils.Try(() => DiffractionStigmator = value, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.DiffractionStigmator)));
		}

		SizeF IProjection.ObjectiveStigmator
		{
			get => COMUtils.Try(() => ObjectiveStigmator, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.ObjectiveStigmator)));
			set => COMUtils.Try(() => ObjectiveStigmator = value, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.ObjectiveStigmator)));
		}

		SizeF IProjection.XStigmator
		{
			get => COMUtils.Try(() => XStigmator, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.XStigmator)));
			set => COMUtils.Try(() => XStigmator = value, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.XStigmator)));
		}

		bool IProjection.IsObjectiveFocusAvailable => COMUtils.Try(() => IsObjectiveFocusAvailable, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.IsObjectiveFocusAvailable)));

		double IProjection.ObjectiveFocus
		{
			get => COMUtils.Try(() => ObjectiveFocus, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.ObjectiveFocus)));
			set => COMUtils.Try(() => ObjectiveFocus = value, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.ObjectiveFocus)));
		}

		/// <summary>
		/// IsObjectiveDefocusAvailable on the interface reads the protected
		/// IsObjectiveDeFocusAvailable; callers can consult it before touching ObjectiveDefocus.
		/// </summary>
		bool IProjection.IsObjectiveDefocusAvailable => COMUtils.Try(() => IsObjectiveDeFocusAvailable, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.IsObjectiveDefocusAvailable)));

		double IProjection.ObjectiveDefocus
		{
			get => COMUtils.Try(() => ObjectiveDeFocus, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.ObjectiveDefocus)));
			set => COMUtils.Try(() => ObjectiveDeFocus = value, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.ObjectiveDefocus)));
		}

		/// <summary>
		/// Forwards to the subclass reset the same way ResetTemDefocus does, as a method group
		/// inside COMUtils.Try.
		/// </summary>
		void IProjection.ResetObjectiveDefocus()
		{
			COMUtils.Try(ResetObjectiveDefocus, typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.ResetObjectiveDefocus)));
		}

		/// <summary>
		/// Both GetCameraLengths overloads use nameof(IProjection.GetCameraLengths), which yields
		/// the same name, so messages from the two overloads cannot be told apart by name.
		/// </summary>
		System.Collections.Generic.IList<double> IProjection.GetCameraLengths(ProbeMode? probeMode) => COMUtils.Try(() => GetCameraLengths(probeMode).Select(x => x.DisplayValue).ToReadOnlyCopy(), typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.GetCameraLengths)));

		System.Collections.Generic.IList<double> IProjection.GetCameraLengths(ObjectiveLensMode objectiveLensMode) => COMUtils.Try(() => GetCameraLengths(objectiveLensMode).Select(x => x.DisplayValue).ToReadOnlyCopy(), typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.GetCameraLengths)));

		/// <summary>
		/// Full variant of the probe-mode overload; a null probeMode still reaches the abstract
		/// GetCameraLengths unchanged.
		/// </summary>
		System.Collections.Generic.IList<ICameraLength> IProjection.GetCameraLengthsFull(ProbeMode? probeMode) => COMUtils.Try(() => GetCameraLengths(probeMode).ToReadOnlyCopy(), typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.GetCameraLengthsFull)));

		System.Collections.Generic.IList<ICameraLength> IProjection.GetCameraLengthsFull(ObjectiveLensMode objectiveLensMode) => COMUtils.Try(() => GetCameraLengths(objectiveLensMode).ToReadOnlyCopy(), typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.GetCameraLengthsFull)));

		/// <summary>
		/// ToDictionary copies into a new Dictionary&lt;uint, double&gt;; keys come from an
		/// existing dictionary, so no duplicate-key failure can arise here. An entry 5 whose
		/// magnification has DisplayValue 1000 becomes 5 → 1000.
		/// </summary>
		System.Collections.Generic.IReadOnlyDictionary<uint, double> IProjection.GetTemMagnifications(ObjectiveLensMode objectiveLensMode) => COMUtils.Try(() => GetTemMagnifications(objectiveLensMode).ToDictionary(x => x.Key, x => x.Value.DisplayValue), typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.GetTemMagnifications)));

		/// <summary>
		/// Returns the subclass dictionary itself, with no copy made at this level, unlike the
		/// display-value variant above.
		/// </summary>
		System.Collections.Generic.IReadOnlyDictionary<uint, IMagnification> IProjection.GetTemMagnificationsFull(ObjectiveLensMode objectiveLensMode) => COMUtils.Try(() => GetTemMagnifications(objectiveLensMode), typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.GetTemMagnificationsFull)));

		void IProjection.ChangeStemFocus(double deFocusChange)
		{
			// The lambda captures deFocusChange, so the value passed in is the one forwarded to
			// the subclass when COMUtils.Try invokes it.
			COMUtils.Try(() => ChangeStemFocus(deFocusChange), typeof(OpticsException), message: x => x.OverrideCOMMessage(nameof(IProjection.ChangeStemFocus)));
		}
	}
}
