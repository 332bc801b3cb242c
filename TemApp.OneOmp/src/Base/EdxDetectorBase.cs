/*
 * Adapts a wrapped EDX detector object to the IEdxDetector and IDetector interfaces. Subclasses
 * implement the protected abstract members against the object held as TIOMIEdxDetector. Each
 * explicit interface member forwards to its abstract counterpart through TryCOM. TryCOM hands the
 * call to COMUtils.Try with EdxDetectorException as the exception type and the member's name for
 * ErrorCodes.OverrideCOMMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.Interfaces;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.OneOmp.IOM4;

namespace TemApp.OneOmp.Base
{
	public abstract class EdxDetectorBase<TIOMIEdxDetector> : CacheableModel, IEdxDetector
		where TIOMIEdxDetector : class
	{
		#region IEdxDetector (abstract)
		/// <summary>
		/// These are raw accessors for subclasses; when they are reached through the interfaces,
		/// each one runs inside COMUtils.Try by way of the wrappers below.
		/// </summary>
		protected abstract Detector Id { get; }
		protected abstract DetectorType Type { get; }
		protected abstract string Name { get; }
		protected abstract string CommercialName { get; }
		protected abstract DetectorInsertionState InsertionState { get; }
		protected abstract bool IsAvailable { get; }
		protected abstract bool IsEnabled { get; }
		protected abstract bool IsRetractable { get; }
		protected abstract IEnumerable<double> Dispersions { get; }
		protected abstract IEnumerable<double> ShapingTimes { get; }
		protected abstract IEnumerable<int> BinCounts { get; }	
		protected abstract IEdxTask CreateTask();
		protected abstract void Disable();
		protected abstract void Enable();
		protected abstract void Insert();
		protected abstract void Retract();
		#endregion	

		#region Properties
		/// <summary>
		/// Unlike Instrument and IOMEdxDetector, this property has a protected setter, so
		/// subclasses can replace it after construction.
		/// </summary>
		protected IPlatformAccess PlatformAccess { get; set; }
		protected IInstrument Instrument { get; }
		protected TIOMIEdxDetector IOMEdxDetector { get; }
		#endregion

		protected EdxDetectorBase(
			IDisposeStack disposeStack,
			IPlatformAccess platformAccess,
			IInstrument instrument,		
			TIOMIEdxDetector iomEdxDetector)
			: base(disposeStack)
		{
			// Each dependency is checked with ThrowWhenNull, named by its parameter, before it is
			// stored.
			PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
			Instrument = instrument.ThrowWhenNull(nameof(instrument));
			IOMEdxDetector = iomEdxDetector.ThrowWhenNull(nameof(iomEdxDetector));
		}

		/// <summary>
		/// The name argument is the interface member's name, for example "Dispersions". It is
		/// passed into the ErrorCodes.OverrideCOMMessage callback along with the value that
		/// COMUtils.Try supplies.
		/// </summary>
		private static T TryCOM<T>(Func<T> func, string name) =>
			COMUtils.Try<T>(func, typeof(EdxDetectorException), x => ErrorCodes.OverrideCOMMessage(x, name), null, true, null, null);

		/// <summary>
		/// This non-generic overload serves void members such as Enable and Retract, with the same
		/// exception type and message callback as the generic one.
		/// </summary>
		private static void TryCOM(Action action, string name) =>
			COMUtils.Try(action, typeof(EdxDetectorException), x => ErrorCodes.OverrideCOMMessage(x, name), null, true, null, null);

		#region IDetector

		Detector IDetector.Id => TryCOM(() => Id, "Id");
		DetectorType IDetector.Type => TryCOM(() => Type, "Type");
		string IDetector.Name => TryCOM(() => Name, "Name");
		string IDetector.CommercialName => TryCOM(() => CommercialName, "CommercialName");
		#endregion

		#region IEdxDetector
		IEdxTask IEdxDetector.CreateTask() => TryCOM<IEdxTask>(CreateTask, "CreateTask");
		void IEdxDetector.Disable() => TryCOM(Disable, "Disable");
		void IEdxDetector.Enable() => TryCOM(Enable, "Enable");
		DetectorInsertionState IEdxDetector.InsertionState => TryCOM(() => InsertionState, "InsertionState");
		void IEdxDetector.Insert() => TryCOM(Insert, "Insert");
		bool IEdxDetector.IsAvailable => TryCOM(() => IsAvailable, "IsAvailable");
		bool IEdxDetector.IsEnabled => TryCOM(() => IsEnabled, "IsEnabled");
		bool IEdxDetector.IsRetractable => TryCOM(() => IsRetractable, "IsRetractable");
		void IEdxDetector.Retract() => TryCOM(Retract, "Retract");
		/// <summary>
		/// ToArray runs inside the lambda, so a lazily produced sequence is fully enumerated within
		/// COMUtils.Try and any failure during enumeration goes through the same wrapper. Callers
		/// get a new array on each read.
		/// </summary>
		double[] IEdxDetector.Dispersions => TryCOM(() => Dispersions.ToArray(), "Dispersions");
		double[] IEdxDetector.ShapingTimes => TryCOM(() => ShapingTimes.ToArray(), "ShapingTimes");
		int[] IEdxDetector.BinCounts => TryCOM(() => BinCounts.ToArray(), "BinCounts");
		#endregion
	}
}
