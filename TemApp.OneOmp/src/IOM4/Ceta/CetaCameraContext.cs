/*
 * Exposes the Ceta camera settings by reading and writing them straight through on the wrapped IOM
 * camera context, so nothing is stored here and each read returns the IOM context's current value.
 * Each setting has a protected virtual property that does the forwarding and an explicit interface
 * member that only calls it, so a subclass that overrides the virtual property changes what
 * interface callers see.
 */
#region Using Directives
using System;
using System.Drawing;
using Rendario.Applications.Common.Omp.Interface.Interface;
using IomAcquisitionCameraRCW;
using TemApp.OneOmp.IOM4.Camera;
using TemApp.OneOmp.Interfaces;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Extensions;
#endregion

namespace TemApp.OneOmp.IOM4.Ceta
{
    public class CetaCameraContext : CameraContext<IIomCetaCameraDetector, ICetaContext>, ICetaCameraContext
    {
        #region ICetaCameraContext
        protected virtual int NumberOfCombinedSubFrames
        {
            get => IOMCameraContext.NumberOfCombinedSubFrames;
            set => IOMCameraContext.NumberOfCombinedSubFrames = value;
        }
        int ICetaCameraContext.NumberOfCombinedSubFrames
        {
            get => NumberOfCombinedSubFrames;
            set => NumberOfCombinedSubFrames = value;
        }

        protected virtual bool CloseShutterDuringReadout
        {
            get => IOMCameraContext.CloseShutterDuringReadout;
            set => IOMCameraContext.CloseShutterDuringReadout = value;
        }
        bool ICetaCameraContext.CloseShutterDuringReadout
        {
            get => CloseShutterDuringReadout;
            set => CloseShutterDuringReadout = value;
        }

        protected virtual bool CorrelatedDoubleSampling
        {
            get => IOMCameraContext.CorrelatedDoubleSampling;
            set => IOMCameraContext.CorrelatedDoubleSampling = value;
        }
        bool ICetaCameraContext.CorrelatedDoubleSampling
        {
            get => CorrelatedDoubleSampling;
            set => CorrelatedDoubleSampling = value;
        }

        /// <summary>
        /// Size is converted both ways: the getter turns the IOM size into a Size with
        /// ToSize(true), and the setter builds a temporary IOM size with ToSize2DInt, assigns its
        /// Object and disposes the wrapper when the using block ends.
        /// </summary>
        protected virtual Size PixelSkipping
        {
            get => IOMCameraContext.PixelSkipping.ToSize(true);
            set
            {
                using (var skipping = value.ToSize2DInt())
                    IOMCameraContext.PixelSkipping = skipping.Object;
            }
        }
        Size ICetaCameraContext.PixelSkipping
        {
            get => PixelSkipping;
            set => PixelSkipping = value;
        }
        #endregion

        /// <summary>
        /// releaseContext defaults to true and is passed to the base class unchanged, together with
        /// the detector and the IOM context.
        /// </summary>
        public CetaCameraContext(IPlatformAccess platformAccess, IIomCetaCameraDetector iomCameraDetector, ICetaContext iomCameraContext, bool releaseContext = true) 
            : base(platformAccess, iomCameraDetector, iomCameraContext, releaseContext)
        {
        }
    }
}
