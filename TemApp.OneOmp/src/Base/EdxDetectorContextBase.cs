/*
 * Adapts an EDX detector context to IEdxDetectorContext on top of DetectorContextBase. Subclasses
 * implement the protected BinCount, Dispersion, ShapingTime and OffSet members. Each explicit
 * interface accessor forwards to them inside COMUtils.Try, with EdxDetectorException and the
 * member name.
 */
using System;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.IOM4;

namespace TemApp.OneOmp.Base
{
	public abstract class EdxDetectorContextBase<TIOMIEdxDetectorContext> : DetectorContextBase<TIOMIEdxDetectorContext>, IEdxDetectorContext
		where TIOMIEdxDetectorContext : class
	{
		#region IEdxDetectorContext (abstract)
		protected abstract int BinCount { get; set; }
		protected abstract double Dispersion { get; set; }
		protected abstract double ShapingTime { get; set; }
		protected abstract double OffSet { get; }
		#endregion

		protected EdxDetectorContextBase(TIOMIEdxDetectorContext iomDetectorContext, bool releaseContext)
			: base(iomDetectorContext, releaseContext)
		{
		}

		private static T TryCOM<T>(Func<T> func, string name) =>
			COMUtils.Try<T>(func, typeof(EdxDetectorException), x => ErrorCodes.OverrideCOMMessage(x, name), null, true, null, null);

		#region IEdxDetectorContext
		int IEdxDetectorContext.BinCount
		{
			get { return TryCOM(() => BinCount, "BinCount"); }
			// An assignment is an expression whose value is value, so this lambda is a Func<int>
			// and uses the generic TryCOM. This class defines no void overload.
			set { TryCOM(() => BinCount = value, "BinCount"); }
		}
		double IEdxDetectorContext.Dispersion
		{
			get { return TryCOM(() => Dispersion, "Dispersion"); }
			set { TryCOM(() => Dispersion = value, "Dispersion"); }
		}
		double IEdxDetectorContext.ShapingTime
		{
			get { return TryCOM(() => ShapingTime, "ShapingTime"); }
			set { TryCOM(() => ShapingTime = value, "ShapingTime"); }
		}
		double IEdxDetectorContext.OffSet => TryCOM(() => OffSet, "OffSet");
		#endregion
	}
}
