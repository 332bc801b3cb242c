/*
 * Bridges a generic scan-task object to IScanTask, building on ServerTaskBase, which supplies
 * PlatformAccess and the task object. Each explicit IScanTask member calls the matching protected
 * abstract member through COMUtils.Try with ScanningDetectorException and the member's name for
 * IOM4.ErrorCodes.OverrideCOMMessage, so subclasses write only the plain calls. Scan-state changes
 * reach subscribers through RaiseScanStateChanged, which subclasses call and which hands the
 * handler calls to the platform's event dispatcher.
 */
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Common.gen;
using Rendario.Imaging.gen.Scanning;

using System;
using System.Collections.Generic;

using TemApp.Core.Utilities;
using TemApp.Core.Utilities.Dispatchers;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4.Extensions;

namespace TemApp.OneOmp.Base
{
	public abstract class ScanTaskBase<TIOMIScanTask> : ServerTaskBase<TIOMIScanTask>, IScanTask where TIOMIScanTask : class
	{
		/// <summary>
		/// Private backing event; outside code can subscribe only through the explicit
		/// IScanTask.ScanStateChanged accessors below.
		/// </summary>
		event EventHandler<Rendario.EventArgs<ScanState>> ScanStateChanged;
		protected Dictionary<int, IScanParameters> AlternatingScans = new Dictionary<int, IScanParameters>();

		protected ScanTaskBase(IPlatformAccess platformAccess, TIOMIScanTask iomScanTask, bool releaseTask) : base(platformAccess, iomScanTask, releaseTask)
		{
		}

		/// <summary>
		/// Subclasses call this when the task reports a new state; it takes the raw scan state, and
		/// ToOmpScanState converts it for subscribers.
		/// </summary>
		protected void RaiseScanStateChanged(IomAcquisitionScanRCW.ScanState scanState)
		{
			// The handler call is posted at Default priority instead of running inline, so
			// handlers run on the dispatcher rather than on the caller's thread. Both the
			// subscriber list and the state conversion are read only when the posted action runs,
			// and if nobody is subscribed at that moment nothing is invoked.
			PlatformAccess.EventDispatcher.Post(() => ScanStateChanged?.Invoke(this, new Rendario.EventArgs<ScanState>(scanState.ToOmpScanState())), DispatcherPriority.Default);
		}

		event EventHandler<Rendario.EventArgs<ScanState>> IScanTask.ScanStateChanged
		{
			add => ScanStateChanged += value;
			remove => ScanStateChanged -= value;
		}
		IScanningDetectorContexts IScanTask.ScanningDetectorContexts => COMUtils.Try(() => ScanningDetectorContexts, typeof(ScanningDetectorException), x => IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(ScanningDetectorContexts)));

		void IScanTask.SetScanPattern(IPattern pattern) =>
			COMUtils.Try(() => SetScanPattern(pattern), typeof(ScanningDetectorException), x => IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(SetScanPattern)));

		void IScanTask.SetEndPosition(ScanPosition endPosition) =>
			COMUtils.Try(() => SetEndPosition(endPosition), typeof(ScanningDetectorException), x => IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(SetEndPosition)));

		/// <summary>
		/// Passed as a method group, so COMUtils.Try returns the matrix produced by
		/// GetScanTransformation to the caller.
		/// </summary>
		TransformationMatrix2D IScanTask.GetScanTransformation() =>
			COMUtils.Try(GetScanTransformation, typeof(ScanningDetectorException), x => IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(GetScanTransformation)));

		void IScanTask.SetScanTransformation(TransformationMatrix2D transformation) =>
			COMUtils.Try(() => SetScanTransformation(transformation), typeof(ScanningDetectorException), x => IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(SetScanTransformation)));

		void IScanTask.Synchronize() =>
			COMUtils.Try(Synchronize, typeof(ScanningDetectorException), x => IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(Synchronize)));

		void IScanTask.Continue() =>
			COMUtils.Try(Continue, typeof(ScanningDetectorException), x => IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(Continue)));

		/// <summary>
		/// The four state queries are separate wrapped calls, so two of them read one after the
		/// other can see different states if the task changes in between.
		/// </summary>
		bool IScanTask.IsIdle() =>
			COMUtils.Try(IsIdle, typeof(ScanningDetectorException), x => IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(IsIdle)));

		bool IScanTask.IsRunning() =>
			COMUtils.Try(IsRunning, typeof(ScanningDetectorException), x => IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(IsRunning)));

		bool IScanTask.IsWaiting() =>
			COMUtils.Try(IsWaiting, typeof(ScanningDetectorException), x => IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(IsWaiting)));

		bool IScanTask.IsStopping() =>
			COMUtils.Try(IsStopping, typeof(ScanningDetectorException), x => IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(IsStopping)));

		/// <summary>
		/// Adding, clearing and reading the active alternating scan are all left to subclasses; a
		/// caller can check IsAlternatingScanSupported first, though nothing here requires that.
		/// </summary>
		void IScanTask.AddAlternatingScan(IScanParameters scanParameters) =>
			COMUtils.Try(() => AddAlternatingScan(scanParameters), typeof(ScanningDetectorException), x => IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(AddAlternatingScan)));

		void IScanTask.ClearAlternatingScans() =>
			COMUtils.Try(ClearAlternatingScans, typeof(ScanningDetectorException), x => IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(ClearAlternatingScans)));
		IScanParameters IScanTask.ActiveAlternatingScan => COMUtils.Try(() => ActiveAlternatingScan, typeof(ScanningDetectorException), x => IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(ActiveAlternatingScan)));

		bool IScanTask.IsAlternatingScanSupported => COMUtils.Try(() => IsAlternatingScanSupported, typeof(ScanningDetectorException), x => IOM4.ErrorCodes.OverrideCOMMessage(x, nameof(IsAlternatingScanSupported)));

		protected abstract IScanningDetectorContexts ScanningDetectorContexts { get; }
		protected abstract void SetScanPattern(IPattern pattern);
		protected abstract void SetEndPosition(ScanPosition endPosition);
		protected abstract TransformationMatrix2D GetScanTransformation();
		protected abstract void SetScanTransformation(TransformationMatrix2D transformation);
		protected abstract void Synchronize();
		protected abstract void Continue();
		protected abstract bool IsIdle();
		protected abstract bool IsRunning();
		protected abstract bool IsWaiting();
		protected abstract bool IsStopping();
		protected abstract void AddAlternatingScan(IScanParameters scanParameters);
		protected abstract void ClearAlternatingScans();
		protected abstract IScanParameters ActiveAlternatingScan { get; }
		protected abstract bool IsAlternatingScanSupported { get; }
	}
}
