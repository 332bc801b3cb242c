using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;

using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.IOM4;
using TemApp.OneOmp.Interfaces;

// Ignore Spelling: iom, Iom, elements

namespace TemApp.OneOmp.Base
{
	/// <summary>
	/// Base-Class for detectors, implements all features commonly used in T20, PolarOne and nonOne Omp
	/// </summary>
	/// <typeparam name="TIOMIInstrument">Generated type of the IOM dewar</typeparam>
	public abstract class DetectorsBase<TIOMIInstrument> : DisposableObjectBase, IDetectors, ITestDetectors
		where TIOMIInstrument : class
	{
		#region Platform dependent members

		/// <summary>
		/// Gets all stem detectors within the Omp
		/// </summary>
		protected abstract System.Collections.Generic.IEnumerable<IStemDetector> StemDetectors { get; }

		/// <summary>
		/// Gets all Pixelating detectors within the Omp
		/// </summary>
		protected abstract System.Collections.Generic.IEnumerable<IPixelatingDetector> PixelatingDetectors { get; }

		/// <summary>
		/// Gets all Camera detectors within the Omp
		/// </summary>
		protected abstract System.Collections.Generic.IEnumerable<ICameraDetector> Cameras { get; }

		/// <summary>
		/// Gets all Edx detectors within the Omp
		/// </summary>
		protected abstract System.Collections.Generic.IEnumerable<IEdxDetector> EdxDetectors { get; }

		/// <summary>
		/// Gets all EELS detectors within the Omp
		/// </summary>
		protected abstract System.Collections.Generic.IEnumerable<IEelsDetector> EelsDetectors { get; }

		/// <summary>
		/// Gets a detector with a specified index.
		/// </summary>
		/// <param name="index">Index of the requested detector.</param>
		/// <returns>Requested detector from the instrument.</returns>
		protected abstract IDetector Item(Detector index);

		/// <summary>
		/// Register the offloading handler
		/// </summary>
		/// <param name="offloadingHandler">IOffloadingHandler</param>
		protected abstract void RegisterOffloadingHandler(IOffloadingHandler offloadingHandler);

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
		protected TIOMIInstrument IOMInstrument { get; }

		/// <summary>
		/// Gets the camera factory needed for unit tests
		/// </summary>
		protected ICameraDetectorFactory CameraDetectorFactory { get; }

		/// <summary>
		/// Gets the stem factory needed for unit tests
		/// </summary>
		protected IStemDetectorFactory StemDetectorFactory { get; }

		/// <summary>
		/// Gets the Edx factory needed for unit tests
		/// </summary>
		protected IEdxDetectorFactory EdxDetectorFactory { get; }

		/// <summary>
		/// Gets the Eels factory needed for unit tests
		/// </summary>
		protected IEelsDetectorFactory EelsDetectorFactory { get; }

		/// <summary>
		/// Gets the Pixelating factory needed for unit tests
		/// </summary>
		protected IPixelatingDetectorFactory PixelatingDetectorFactory { get; }

		#endregion Properties

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="disposeStack">Stack to register this instance for later disposal</param>
		/// <param name="platformAccess">Instance that provides access to TemFw infrastructure/services</param>
		/// <param name="instrument">Instrument object from interfaces assembly to use in test instrument based implementation.</param>
		/// <param name="iomInstrument">IOM instrument object.</param>
		/// <param name="cameraDetectorFactory">Factory creating IOM camera detectors (see example at <seealso cref="GenericCameraDetectorFactory{TTimePerPixelFactory,TRealTimePerPixelFactory,TDark,TFlatfield,TPixelInterpol,TAberrationCorrection}"/>.</param>
		/// <param name="stemDetectorFactory">Factory creating IOM stem detectors.</param>
		/// <param name="edxDetectorFactory">Factory creating IOM edx detectors.</param>
		/// <param name="pixelatingDetectorFactory">Factory creating IOM pixelating detectors.</param>
		/// <param name="eelsDetectorFactory">Factory creating IOM eels detectors.</param>
		protected DetectorsBase(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, TIOMIInstrument iomInstrument, ICameraDetectorFactory cameraDetectorFactory, IStemDetectorFactory stemDetectorFactory, IEdxDetectorFactory edxDetectorFactory, IPixelatingDetectorFactory pixelatingDetectorFactory, IEelsDetectorFactory eelsDetectorFactory)
			: base(disposeStack)
		{
			// Each dependency is checked here, so a null argument fails at construction rather
			// than at the first hardware call; derived classes can rely on every property being
			// set.
			this.PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
			this.Instrument = instrument.ThrowWhenNull(nameof(instrument));
			this.IOMInstrument = iomInstrument.ThrowWhenNull(nameof(iomInstrument));
			this.CameraDetectorFactory = cameraDetectorFactory.ThrowWhenNull(nameof(cameraDetectorFactory));
			this.StemDetectorFactory = stemDetectorFactory.ThrowWhenNull(nameof(stemDetectorFactory));
			this.EdxDetectorFactory = edxDetectorFactory.ThrowWhenNull(nameof(edxDetectorFactory));
			this.PixelatingDetectorFactory = pixelatingDetectorFactory.ThrowWhenNull(nameof(pixelatingDetectorFactory));
			this.EelsDetectorFactory = eelsDetectorFactory.ThrowWhenNull(nameof(eelsDetectorFactory));
		}

		#endregion Constructors

		#region IDetectors

		/// <summary>
		/// The list is copied and made read-only inside the guarded call, so a device error raised
		/// while enumerating the platform collection is caught here too, not later in the caller's
		/// loop.
		/// </summary>
		IList<IStemDetector> IDetectors.StemDetectors => COMUtils.Try(
			() => StemDetectors.ToReadOnlyCopy(),
			typeof(CameraDetectorException),
			x => x.OverrideCOMMessage(nameof(IDetectors.StemDetectors)));

		/// <summary>
		/// The message override names the interface member, so the exception text says which
		/// collection failed, not which internal call did.
		/// </summary>
		IList<IPixelatingDetector> IDetectors.PixelatingDetectors => COMUtils.Try(
			() => PixelatingDetectors.ToReadOnlyCopy(),
			typeof(CameraDetectorException),
			x => x.OverrideCOMMessage(nameof(IDetectors.PixelatingDetectors)));

		/// <summary>
		/// Each access builds a fresh copy, so two reads return different list instances and later
		/// instrument changes are not seen through an earlier list.
		/// </summary>
		IList<ICameraDetector> IDetectors.Cameras => COMUtils.Try(
			() => Cameras.ToReadOnlyCopy(),
			typeof(CameraDetectorException),
			x => x.OverrideCOMMessage(nameof(IDetectors.Cameras)));

		IList<IEdxDetector> IDetectors.EdxDetectors => COMUtils.Try(
			() => EdxDetectors.ToReadOnlyCopy(),
			typeof(CameraDetectorException),
			x => x.OverrideCOMMessage(nameof(IDetectors.EdxDetectors)));

		IList<IEelsDetector> IDetectors.EelsDetectors => COMUtils.Try(
			() => EelsDetectors.ToReadOnlyCopy(),
			typeof(CameraDetectorException),
			x => x.OverrideCOMMessage(nameof(IDetectors.EelsDetectors)));

		/// <summary>
		/// The requested index is passed through unchanged; which detectors exist for it is decided
		/// by the platform implementation, and its failure surfaces as CameraDetectorException.
		/// </summary>
		IDetector IDetectors.Item(Detector index)
			=> COMUtils.Try(() => Item(index), typeof(CameraDetectorException), x => x.OverrideCOMMessage(nameof(IDetectors.Item)));

		/// <summary>
		/// Unlike the other members, this call is not wrapped, so any exception from the platform
		/// registration reaches the caller untranslated.
		/// </summary>
		void IDetectors.RegisterOffloadingHandler(IOffloadingHandler offloadingHandler)
			=> RegisterOffloadingHandler(offloadingHandler);

		#endregion IDetectors

		#region ITestInstrument members

		/// <summary>
		/// Only the camera factory is exposed to tests; the stem, EDX, EELS and pixelating
		/// factories stay reachable only from derived classes.
		/// </summary>
		ICameraDetectorFactory ITestDetectors.CameraDetectorFactory => CameraDetectorFactory;

		#endregion ITestInstrument members
	}
}
