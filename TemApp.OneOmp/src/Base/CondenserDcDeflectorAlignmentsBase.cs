/*
 * An abstract base that exposes six condenser deflector alignment vectors through two interfaces
 * and hands each read and write to an abstract protected property that a subclass implements.
 * Every interface accessor runs that property inside COMUtils.Try, passing OmpException as a type
 * and a callback that gives the failure and the property's name to ErrorCodes.OverrideCOMMessage.
 * The constructor passes the dispose stack to the base class and stores the other three
 * dependencies for subclasses.
 */
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Types;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.IOM4;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.Base
{
	/// <summary>
	/// The type parameter only has to be a reference type, and the instance passed in is kept as
	/// IOMCondenserDcDeflectorAlignments for subclasses to use.
	/// </summary>
	public abstract class CondenserDcDeflectorAlignmentsBase<TIOMICondenserDcDeflectorAlignments> : DisposableObjectBase, ICondenserDcDeflectorAlignments, IDcDeflectorAlignments
		where TIOMICondenserDcDeflectorAlignments : class
	{
		#region Properties

		/// <summary>
		/// These abstract properties are reachable from outside only through the explicit interface
		/// members below, not on the class type itself.
		/// </summary>
		protected abstract IVector Tilt { get; set; }
		protected abstract IVector Shift { get; set; }
		protected abstract IVector TiltPivotPoint { get; set; }
		protected abstract IVector ShiftPivotPoint { get; set; }		
		protected abstract IVector LowerCorrection { get; set; }
		protected abstract IVector TiltOffset { get; set; }
		#endregion

		protected IPlatformAccess PlatformAccess { get; }
		protected IInstrument Instrument { get; }
		protected TIOMICondenserDcDeflectorAlignments IOMCondenserDcDeflectorAlignments { get; }

		protected CondenserDcDeflectorAlignmentsBase(
			IDisposeStack disposeStack,			
			IPlatformAccess platformAccess,
			IInstrument instrument,
			TIOMICondenserDcDeflectorAlignments iomCondenserDcDeflectorAlignments)
			: base(disposeStack)
		{
			// Each argument goes through ThrowWhenNull with its own parameter name, and the value
			// it returns is what gets stored.
			this.PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
			this.Instrument = instrument.ThrowWhenNull(nameof(instrument));
			this.IOMCondenserDcDeflectorAlignments = iomCondenserDcDeflectorAlignments.ThrowWhenNull(nameof(iomCondenserDcDeflectorAlignments));
		}

		#region ICondenserDcDeflectorAlignments Members

		IVector IDcDeflectorAlignments.Tilt
		{
			// nameof yields the plain text "Tilt", so the message override receives the property
			// name rather than a full member path.
			get => COMUtils.Try(() => this.Tilt, typeof(OmpException), 
				x => ErrorCodes.OverrideCOMMessage(x, nameof(this.Tilt)));
			set => COMUtils.Try(() => this.Tilt = value, typeof(OmpException), 
				x => ErrorCodes.OverrideCOMMessage(x, nameof(this.Tilt)));
		}

		IVector IDcDeflectorAlignments.Shift
		{
			get => COMUtils.Try(() => this.Shift, typeof(OmpException),
				x => ErrorCodes.OverrideCOMMessage(x, nameof(this.Shift)));
			set => COMUtils.Try(() => this.Shift = value, typeof(OmpException),
				x => ErrorCodes.OverrideCOMMessage(x, nameof(this.Shift)));
		}

		IVector IDcDeflectorAlignments.TiltPivotPoint
		{
			get => COMUtils.Try(() => this.TiltPivotPoint, typeof(OmpException),
				x => ErrorCodes.OverrideCOMMessage(x, nameof(this.TiltPivotPoint)));
			set => COMUtils.Try(() => this.TiltPivotPoint = value, typeof(OmpException),
				x => ErrorCodes.OverrideCOMMessage(x, nameof(this.TiltPivotPoint)));
		}

		IVector IDcDeflectorAlignments.ShiftPivotPoint
		{
			get => COMUtils.Try(() => this.ShiftPivotPoint, typeof(OmpException),
				x => ErrorCodes.OverrideCOMMessage(x, nameof(this.ShiftPivotPoint)));
			set => COMUtils.Try(() => this.ShiftPivotPoint = value, typeof(OmpException),
				x => ErrorCodes.OverrideCOMMessage(x, nameof(this.ShiftPivotPoint)));
		}

		IVector IDcDeflectorAlignments.LowerCorrection
		{
			get => COMUtils.Try(() => this.LowerCorrection, typeof(OmpException),
				x => ErrorCodes.OverrideCOMMessage(x, nameof(this.LowerCorrection)));
			set => COMUtils.Try(() => this.LowerCorrection = value, typeof(OmpException),
				x => ErrorCodes.OverrideCOMMessage(x, nameof(this.LowerCorrection)));
		}

		/// <summary>
		/// TiltOffset is the only member implemented for ICondenserDcDeflectorAlignments. The other
		/// five belong to IDcDeflectorAlignments.
		/// </summary>
		IVector ICondenserDcDeflectorAlignments.TiltOffset
		{
			get => COMUtils.Try(() => this.TiltOffset, typeof(OmpException),
				x => ErrorCodes.OverrideCOMMessage(x, nameof(this.TiltOffset)));
			set => COMUtils.Try(() => this.TiltOffset = value, typeof(OmpException),
				x => ErrorCodes.OverrideCOMMessage(x, nameof(this.TiltOffset)));
		}
		#endregion
	}
}
