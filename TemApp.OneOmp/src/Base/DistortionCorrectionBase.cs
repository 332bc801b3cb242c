using System.Linq;

using Rendario.Applications.Common.Omp.Interface;
using Rendario.Common.gen;
using Rendario.Types;

using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.IOM4;
using TemApp.OneOmp.Interfaces;

// Ignore Spelling: iom, Iom, elements

namespace TemApp.OneOmp.Base
{
	/// <summary>
	/// Base-Class for DistortionCorrection, implements all features commonly used in T20, PolarOne and OneOmp
	/// </summary>
	/// <typeparam name="TIOMIOptics">Generated type of the IOM DistortionCorrection</typeparam>
	public abstract class DistortionCorrectionBase<TIOMIOptics> : DisposableObjectBase, IDistortionCorrection
		where TIOMIOptics : class
	{
		#region Platform dependent members

		/// <summary>
		/// Gets/Sets the distortion
		/// </summary>
		protected abstract Rendario.Applications.Common.Types.Vector Distortion { get; set; }

		/// <summary>
		/// Gets/Sets the distortion correct
		/// </summary>
		protected abstract Rendario.Applications.Common.Types.Vector DistortionCorrect { get; set; }

		/// <summary>
		/// Gets/Sets the distortion correction collection
		/// </summary>
		protected abstract Rendario.Applications.Common.Omp.Interface.VectorCollection DistortionCorrectionCollection { get; set; }

		/// <summary>
		/// Gets/Sets the Stig to Stig transformation
		/// </summary>
		protected abstract Rendario.Common.gen.TransformationMatrix2D StigToStig { get; set; }

		#endregion Platform dependent members

		#region Properties

		/// <summary>
		/// Gets the platform access instance to access tem-software services
		/// </summary>
		protected IPlatformAccess PlatformAccess { get; }

		/// <inheritdoc cref="IInstrument"/>
		protected IInstrument Instrument { get; }

		/// <summary>
		/// central IOM Instrument object
		/// </summary>
		protected TIOMIOptics IOMOptics { get; }

		#endregion Properties

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="disposeStack">Stack to register this instance for later disposal</param>
		/// <param name="platformAccess">Instance that provides access to TemFw infrastructure/services</param>
		/// <param name="instrument">Instrument object from interfaces assembly to use in test instrument based implementation.</param>
		/// <param name="iomOptics">IOM optics object.</param>
		protected DistortionCorrectionBase(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, TIOMIOptics iomOptics)
			: base(disposeStack)
		{
			// Arguments are validated up front so every derived class can use the optics object
			// without its own null check.
			this.PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
			this.Instrument = instrument.ThrowWhenNull(nameof(instrument));
			this.IOMOptics = iomOptics.ThrowWhenNull(nameof(iomOptics));
		}

		#endregion Constructors

		#region IDistortionCorrection

		Rendario.Applications.Common.Types.Vector IDistortionCorrection.Distortion
		{
			// Getter and setter share one exception type and message, so a DistortionException
			// does not tell whether a read or a write failed.
			get => COMUtils.Try(() => Distortion, typeof(DistortionException), x => x.OverrideCOMMessage(nameof(IDistortionCorrection.Distortion)));
			// A failed write raises after the platform call; the shown code does not restore any
			// earlier value, so the device state after a failure is whatever the platform left.
			set => COMUtils.Try(() => Distortion = value, typeof(DistortionException), x => x.OverrideCOMMessage(nameof(IDistortionCorrection.Distortion)));
		}

		Rendario.Applications.Common.Types.Vector IDistortionCorrection.DistortionCorrect
		{
			get => COMUtils.Try(() => DistortionCorrect, typeof(DistortionException), x => x.OverrideCOMMessage(nameof(IDistortionCorrection.DistortionCorrect)));
			set => COMUtils.Try(() => DistortionCorrect = value, typeof(DistortionException), x => x.OverrideCOMMessage(nameof(IDistortionCorrection.DistortionCorrect)));
		}

		Rendario.Applications.Common.Omp.Interface.VectorCollection IDistortionCorrection.DistortionCorrectionCollection
		{
			// The collection is returned as the platform gives it, without a copy, unlike the
			// detector lists; changes made through it are not guarded by this wrapper.
			get => COMUtils.Try(() => DistortionCorrectionCollection, typeof(DistortionException), x => x.OverrideCOMMessage(nameof(IDistortionCorrection.DistortionCorrectionCollection)));
			set => COMUtils.Try(() => DistortionCorrectionCollection = value, typeof(DistortionException), x => x.OverrideCOMMessage(nameof(IDistortionCorrection.DistortionCorrectionCollection)));
		}

		/// <summary>
		/// The transformation matrix is passed through unchanged in both directions; no validation
		/// of its contents happens here.
		/// </summary>
		Rendario.Common.gen.TransformationMatrix2D IDistortionCorrection.StigToStig
		{
			get => COMUtils.Try(() => StigToStig, typeof(DistortionException), x => x.OverrideCOMMessage(nameof(IDistortionCorrection.StigToStig)));
			set => COMUtils.Try(() => StigToStig = value, typeof(DistortionException), x => x.OverrideCOMMessage(nameof(IDistortionCorrection.StigToStig)));
		}

		#endregion IDistortionCorrection
	}
}
