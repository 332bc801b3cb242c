/*
 * Builds the instrument's detector lists by walking its camera, STEM and EDX collections and,
 * above a minimum server version, the scan-synchronizable and EELS devices found by interface
 * GUID, wrapping each in an object from the matching factory. Each list is a lazy iterator that
 * runs again on every property read, so each enumeration queries the instrument anew and creates
 * fresh wrappers. Item resolves a Detector value to a scanning or camera detector by searching
 * those same lists by name, and throws when the value has neither kind of attribute or no detector
 * has that name.
 */
extern alias FeatureListTEM;

using System;
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Applications.Common.Types;
using IomAcquisitionCameraRCW;
using IomAcquisitionConnectionRCW;
using IomAcquisitionEdxRCW;
using IomAcquisitionScanRCW;
using Iom4AcquisitionRCW;
using IomCoreRCW;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Generic;
using TemApp.OneOmp.Interfaces;
using ISuperXDetector = IomAcquisitionEdxRCW.ISuperXDetector;

namespace TemApp.OneOmp.IOM4
{
	public class Detectors
		: Base.DetectorsBase< IInstrument4 >
	{
		protected override IEnumerable< IStemDetector > StemDetectors => GetStemDetectors( );

		protected override IEnumerable< IPixelatingDetector > PixelatingDetectors => GetPixelatingDetectors( );

		protected override IEnumerable< ICameraDetector > Cameras => GetCameraDetectors( );

		protected override IEnumerable< IEdxDetector > EdxDetectors => GetEdxDetectors( );

		protected override IEnumerable< IEelsDetector > EelsDetectors => GetEelsDetectors( );

		public Detectors
		(
			IDisposeStack		disposeStack,
			IPlatformAccess		platformAccess,
			IInstrument			instrument,
			IInstrument4		iomInstrument,
			ICameraDetectorFactory	cameraDetectorFactory,
			IStemDetectorFactory	stemDetectorFactory,
			IEdxDetectorFactory	edxDetectorFactory,
			IPixelatingDetectorFactory	pixelatingDetectorFactory,
			IEelsDetectorFactory	eelsDetectorFactory
		)
			: base
		(
			disposeStack,
			platformAccess,
			instrument,
			iomInstrument,
			cameraDetectorFactory,
			stemDetectorFactory,
			edxDetectorFactory,
			pixelatingDetectorFactory,
			eelsDetectorFactory
		)
		{ }
		
		/// <summary>
		/// Scanning is tested before camera, so a value carrying both attributes resolves as a
		/// scanning detector; a named value with neither kind attribute, or no NameAttribute at
		/// all, falls through to the OmpException.
		/// </summary>
		protected override IDetector Item ( Detector detector )
		{
			if ( detector.HasAttribute< NameAttribute >() )
			{
				if ( detector.HasAttribute< ScanningDetectorAttribute >() )
				{
					return FindScanningDetector( detector.ToName() );
				}
				else if ( detector.HasAttribute< CameraDetectorAttribute >() )
				{
					return FindCameraDetector( detector.ToName() );
				}
			}

			throw new OmpException( $"Detector type {detector} not supported or not implemented." );
		}

		protected override void RegisterOffloadingHandler( IOffloadingHandler offloadingHandler )
		{
			// A null handler is replaced by the UnAvailableOffloadingHandler singleton, so the
			// camera factory is handed a non-null handler.
			CameraDetectorFactory.RegisterOffloadingHandler( offloadingHandler ?? UnAvailableOffloadingHandler.Instance );
		}

		protected IEnumerable< ICameraDetector > GetCameraDetectors( Func< ICameraDetector2, bool > includePredicate = null )
		{
			// With no predicate only cameras reporting IsAvailable are included; a caller can pass
			// its own predicate to include others.
			if ( includePredicate == null ) includePredicate = x => x.IsAvailable( );

			foreach ( ICameraDetector2 iomDetector in IOMInstrument.Detectors.Cameras2 )
			{
				if ( includePredicate( iomDetector ) == true )
				{
					// A null result from the factory is skipped, so a camera it does not wrap
					// simply drops out of the list.
					ICameraDetector detector = CameraDetectorFactory.CreateDetector( iomDetector );
					if ( detector != null ) yield return detector;
				}
			}				
		}

		private IEnumerable< IStemDetector > GetStemDetectors( )
		{
			foreach ( object rcdet in IOMInstrument.Detectors.Stem )
			{
				// Objects in the STEM collection that do not implement the STEM interface are
				// skipped by the as-cast rather than throwing.
				IomAcquisitionStemRCW.IStemDetector detector = rcdet as IomAcquisitionStemRCW.IStemDetector;

				//should be available too
				if ( detector != null && detector.IsAvailable( ) )
				{
					yield return StemDetectorFactory.CreateDetector( detector );
				}

			}
		}

		private IEnumerable< IPixelatingDetector > GetPixelatingDetectors ( )
		{
			// Below the minimum server version the sequence is empty, so older servers report no
			// pixelating detectors.
			if ( Instrument.Configuration.TemServerVersion >= FeatureListTEM::Common.Constants.MinimalVersionForPixelatingDetectors )
			{
				var iomDetectors = FindDevices< IScanSynchronizable >( );
				foreach ( var iomDetector in iomDetectors )
				{
					yield return PixelatingDetectorFactory.CreateDetector( iomDetector );
				}
			}
		}

		private IEnumerable< IEdxDetector > GetEdxDetectors( )
		{
			foreach ( object rcdet in IOMInstrument.Detectors.Edx )
			{
				ISuperXDetector superXDetector;
				IEdxDetector2 edxDetector2;

				// SuperX is tried first; an object that is a SuperX detector but reports
				// unavailable still reaches the IEdxDetector2 test and is yielded through that
				// interface if it implements it and reports available there.
				if
				( 
					( superXDetector = rcdet as ISuperXDetector ) != null 
					&& superXDetector.IsAvailable( ) == true 
				)
				{

					yield return EdxDetectorFactory.CreateDetector( superXDetector );
				}	
				else if
				(
					( edxDetector2 = rcdet as IEdxDetector2 ) != null
					&& edxDetector2.IsAvailable( ) == true
				)
				{
					//SuperX falls back to IEdxDetector2 to get correct counts and SNR
					//If we get this interface and it's availabale we support it.
					yield return EdxDetectorFactory.CreateDetector( edxDetector2 );
				}
			}
		}

		private IEnumerable< IEelsDetector > GetEelsDetectors( )
		{
			// As with pixelating detectors, servers below the minimum version yield an empty
			// sequence.
			if ( Instrument.Configuration.TemServerVersion >= FeatureListTEM::Common.Constants.MinimalVersionForEelsDetectors )
			{
				var iomDetectors = FindDevices< IDeviceEels >( );
				foreach ( var iomDetector in iomDetectors )
				{
					yield return EelsDetectorFactory.CreateDetector( iomDetector );
				}
			}
		}

		protected IEnumerable< T > FindDevices< T >( )
		{
			var iomObjectModel = IOMInstrument.As< IInstrument4_4 >( ).ThrowWhenNull( "IOMInstrument" ).Acquisition.As< IAcquisitionObjectmodel2 >( );
			// Type.GUID of a COM interop interface is its declared interface GUID, which is passed
			// by ref to the object model's device search.
			var deviceGuid     = typeof( T ).GUID;
			var devices        = iomObjectModel.FindDevices( ref deviceGuid );
			foreach ( object device in devices )
			{
				// Each device is cast directly, so one that does not implement T throws
				// InvalidCastException during enumeration instead of being skipped.
				yield return ( T ) device;
			}
		}

		private IDetector FindScanningDetector( string scanningDetectorName )
		{
			// Name matching is exact and case-sensitive and the first match wins; since only
			// available detectors are listed, an unavailable one is reported as not found.
			var scanningDetector = GetStemDetectors( ).FirstOrDefault( x => x.Name == scanningDetectorName );
			if ( scanningDetector == null )
			{
				throw new ScanningDetectorException( $"{scanningDetectorName} not found." );
			}

			return scanningDetector;
		}

		private IDetector FindCameraDetector( string cameraDetectorName )
		{
			// Uses the default availability predicate, so an unavailable camera is reported as not
			// found.
			var cameraDetector = GetCameraDetectors( ).FirstOrDefault( x => x.Name == cameraDetectorName );
			if ( cameraDetector == null )
			{
				throw new CameraDetectorException( $"{cameraDetectorName} not found." );
			}
			return cameraDetector;
		}
	}
}
