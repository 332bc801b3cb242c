using System;
using System.Collections.Generic;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;
using Rendario;
using TemApp.Core.Utilities.Dispatchers;
using IOMPrototypeRCW;
using TemApp.OneOmp.IOM4.Extensions;

namespace TemApp.OneOmp.IOM4.SuperX
{
    /// <summary>
    /// IOM4 specific (and IOM3 compatible) implementation of the ISuperXDetector interface.
    /// </summary>
    public class SuperXDetector : SuperXDetector<IomAcquisitionEdxRCW.ISuperXDetector>
    {
        /// <summary>
        /// SuperXDetector ctor
        /// </summary>
        /// <param name="disposeStack">The Dispose Stack to add the ISelectedArea instance to so it may be released when owning object is disposed.</param>
        /// <param name="platformAccess">The platform access.</param>
        /// <param name="instrument">The instrument.</param>
        /// <param name="iomSuperXDetector">The IOM Detector</param>
        public SuperXDetector(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, IomAcquisitionEdxRCW.ISuperXDetector iomSuperXDetector)
            : base(disposeStack, platformAccess, instrument, iomSuperXDetector)
        {
        }
    }

    /// <summary>
    /// IOM implementation of the ISuperXDetector interface.
    /// </summary>
    /// <typeparam name="TIOMISuperXDetector">The type of the IOM superx detector.</typeparam>
    public partial class SuperXDetector<TIOMISuperXDetector> : Edx.EdxDetector<TIOMISuperXDetector>, ISuperXDetector
        where TIOMISuperXDetector : class, IomAcquisitionEdxRCW.ISuperXDetector
    {
        #region Events

        /// <summary>
        /// Occurs when the detector insertion state changes.
        /// </summary>
        private event EventHandler<EventArgs<DetectorInsertionState>> InsertionStateChanged;

        /// <summary>
        /// Occurs after detector has decided gun must elevate to smaller convergence angle for energy threshold adjustment.
        /// </summary>
        private event EventHandler<EventArgs<double>> ProtectorStartingGunLens;

        /// <summary>
        /// Occurs after detector has changed gun lens value for energy threshold adjustment.
        /// </summary>
        private event EventHandler<EventArgs<double>> ProtectorEndingGunLens;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the shutter.
        /// </summary>
        /// <value>
        /// The shutter.
        /// </value>
        protected virtual ISuperXShutter Shutter
        {
            get 
            {
                // CacheProperty keeps the first result, so a null shutter at first access stays
                // null for the life of this object.
                return CacheProperty(() => IOMEdxDetector.Shutter != null ? new SuperXShutter(DisposeStack, Instrument, IOMEdxDetector.Shutter) : null); 
            }
        }

        /// <summary>
        /// Gets the segments.
        /// </summary>
        /// <value>
        /// The segments.
        /// </value>
        protected virtual IEnumerable<ISuperXSegment> Segments
        {
            get
            {
                // The list is built once and cached, so segments added or removed on the IOM side
                // later are not seen.
                return CacheProperty(() =>
                {
                    var segments = new List<ISuperXSegment>();

                    // The explicit cast in foreach throws InvalidCastException if the IOM
                    // collection holds any other type.
                    foreach (IomAcquisitionEdxRCW.ISuperXSegment segment in IOMEdxDetector.Segments)
                    {
                        segments.Add(new SuperXSegment(this.DisposeStack, segment));
                    }

                    return segments;
                });
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether option is enabled to offset to smaller gun alpha when near high energy threshold. 
        /// </summary>
        protected virtual bool IsGunLensProtectorEnabled
        {
            get
            {
                // Protector and GunLensIntensityLimiter are dereferenced without a null check. The
                // explicit interface wrapper maps COM failures to EdxDetectorException.
                return IOMEdxDetector.Protector.GunLensIntensityLimiter.IsEnabled;
            }

            set
            {
                if (value)
                {
                    IOMEdxDetector.Protector.GunLensIntensityLimiter.Enable();
                }
                else
                {
                    IOMEdxDetector.Protector.GunLensIntensityLimiter.Disable();
                }
            }
        }
        #endregion

        #region Construction
        /// <summary>
        /// SuperXDetector ctor
        /// </summary>
        /// <param name="disposeStack">The Dispose Stack to add the IEdxDetector instance to so it may be released when owning object is disposed.</param>
        /// <param name="platformAccess">The platform access.</param>
        /// <param name="instrument">The instrument.</param>
        /// <param name="iomSuperXDetector">The IOM SuperX Detector</param>
        public SuperXDetector(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, TIOMISuperXDetector iomSuperXDetector)
            : base(disposeStack, platformAccess, instrument, iomSuperXDetector)
        {
            // The As cast gives null when the IOM object does not support the event interface, and
            // in that case no subscription is made.
            var detectorEvents = this.IOMEdxDetector.As<IomAcquisitionEdxRCW.ISuperXDetectorEvents_Event>();
            if (detectorEvents != null)
            {
				// Only IOM4 fires these events.
                DisposeStack.Push<IDisposable>(detectorEvents.Associate(AttachDetectorEvents, DetachDetectorEvents));
            }

            // This assumes instrument.Column.Source is already available at construction; if it is
            // not, the constructor throws.
            var sourceEvents = instrument.Column.Source.IOMSource.As<_IFieldEmissionSourcePrototypeEvents_Event>();
            if (sourceEvents != null)
            {
                // The ISuperXDetector needs to know about the state of the beam.
                DisposeStack.Push<IDisposable>(sourceEvents.Associate(AttachSourceEvents, DetachSourceEvents));
            }
        }

        /// <summary>
        /// Creates the detector context.
        /// </summary>
        /// <returns>A detector context with a release responsibility</returns>
        protected virtual ISuperXDetectorContext CreateContext()
        {
            // Elevating to STA thread for IOM4 interop.
            return new SuperXDetectorContext(PlatformAccess.COMDispatcher.Invoke(() => this.IOMEdxDetector.CreateContext()));
        }

        #endregion

        #region Scripting Events

        /// <summary>
        /// Raises the InsertionStateChanged event.
        /// </summary>
        /// <param name="value">The new value.</param>
        protected void RaiseInsertionStateChanged(DetectorInsertionState value)
        {
            // Posting to the event dispatcher marshals subscriber callbacks off the COM event
            // thread, so they run asynchronously and possibly after the state has changed again.
            this.PlatformAccess.EventDispatcher.Post(() => this.InsertionStateChanged?.Invoke(this, new EventArgs<DetectorInsertionState>(value)));
        }

        /// <summary>
        /// Raises the ProtectorStartingGunLens event.
        /// </summary>
        /// <param name="value">The new value.</param>
        /// <remarks>
        /// This event is only valid when using a G2 detector type in a 4.x build.
        /// </remarks>
        protected void RaiseProtectorStartingGunLens(double value)
        {
            this.PlatformAccess.EventDispatcher.Post(() => this.ProtectorStartingGunLens?.Invoke(this, new EventArgs<double>(value)));
        }

        /// <summary>
        /// Raises the ProtectorEndingGunLens event.
        /// </summary>
        /// <param name="value">The new value.</param>
        /// <remarks>
        /// This event is only valid when using a G2 detector type in a 4.x build.
        /// </remarks>
        protected void RaiseProtectorEndingGunLens(double value)
        {
            this.PlatformAccess.EventDispatcher.Post(() => this.ProtectorEndingGunLens?.Invoke(this, new EventArgs<double>(value)));
        }
        #endregion

        #region Abstract properties

        /// <summary>
        /// Gets the type of the ISuperXDetector.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        protected virtual SuperXType SuperXType
        {
            // Subclasses override this to report a specific hardware variant, as SuperXG2Detector
            // does.
            get { return SuperXType.Default; }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Raises the Max Gun Lens Intensity Complete event.
        /// </summary>
        /// <param name="gunLensValue">The new value.</param>
        /// <remarks>
        /// This event is only valid when using a G2 detector type in a 4.x build.
        /// </remarks>
        private void AttachDetectorEvents(IomAcquisitionEdxRCW.ISuperXDetectorEvents_Event events) => events.InsertionStateChanged += OnInsertionStateChanged;

        private void DetachDetectorEvents(IomAcquisitionEdxRCW.ISuperXDetectorEvents_Event events) => events.InsertionStateChanged -= OnInsertionStateChanged;

        private void AttachSourceEvents(_IFieldEmissionSourcePrototypeEvents_Event events)
        {
            events.BeginMaximizeGunlensIntensity += OnBeginMaximizeGunLensIntensity;
            events.MaximizeGunlensIntensityCompleted += OnMaximizeGunLensIntensityCompleted;
        }

        private void DetachSourceEvents(_IFieldEmissionSourcePrototypeEvents_Event events)
        {
            events.BeginMaximizeGunlensIntensity -= OnBeginMaximizeGunLensIntensity;
            events.MaximizeGunlensIntensityCompleted -= OnMaximizeGunLensIntensityCompleted;
        }

        private void OnMaximizeGunLensIntensityCompleted(double gunLensValue)
        {
            this.RaiseProtectorEndingGunLens(gunLensValue);
        }

        /// <summary>
        /// Raises the ProtectorStartingGunLens event.
        /// </summary>
        /// <param name="gunLensValue">The new value.</param>
        /// <remarks>
        /// This event is only valid when using a G2 detector type in a 4.x build.
        /// </remarks>
        private void OnBeginMaximizeGunLensIntensity(double gunLensValue)
        {
            this.RaiseProtectorStartingGunLens(gunLensValue);
        }

        /// <summary>
        /// Handles a change of the detector insertion state.
        /// </summary>
        /// <param name="value">The new value.</param>
        private void OnInsertionStateChanged(IomAcquisitionCoreRCW.DetectorInsertionState value)
        {
            // Converts the IOM acquisition enum to the OMP enum before it is raised.
            this.RaiseInsertionStateChanged(value.ToOmpDetectorInsertionState());
        }

        #endregion

        #region ISuperXDetector

        /// <summary>
        /// Occurs when the detector insertion state changes.
        /// </summary>
        event EventHandler<EventArgs<DetectorInsertionState>> ISuperXDetector.InsertionStateChanged 
        { 
            // The explicit implementation forwards to the private event so subscriptions go
            // through the interface only.
            add { this.InsertionStateChanged += value; }
            remove { this.InsertionStateChanged -= value; } 
        }

        /// <summary>
        /// Occurs after detector has decided gun must elevate to smaller convergence angle.
        /// </summary>
        event EventHandler<EventArgs<double>> ISuperXDetector.ProtectorStartingGunLens
        {
            add { this.ProtectorStartingGunLens += value; }
            remove { this.ProtectorStartingGunLens -= value; }
        }

        /// <summary>
        /// Occurs after detector has changed gun lens value.
        /// </summary>
        event EventHandler<EventArgs<double>> ISuperXDetector.ProtectorEndingGunLens
        {
            add { this.ProtectorEndingGunLens += value; }
            remove { this.ProtectorEndingGunLens -= value; }
        }

        /// <summary>
        /// Creates the context.
        /// </summary>
        /// <returns>A detector context with a release responsibility</returns>
        ISuperXDetectorContext ISuperXDetector.CreateContext() 
        { 
            // COMUtils.Try turns COM failures into EdxDetectorException for callers of the
            // interface.
            return COMUtils.Try(CreateContext, typeof(EdxDetectorException));
        }
        #endregion

        /// <summary>
        /// Gets the shutter.
        /// </summary>
        /// <value>
        /// The shutter.
        /// </value>
        ISuperXShutter ISuperXDetector.Shutter
        {
            get { return COMUtils.Try(() => Shutter, typeof(EdxDetectorException)); }
        }

        /// <summary>
        /// Gets the segments.
        /// </summary>
        /// <value>
        /// The segments.
        /// </value>
        IList<ISuperXSegment> ISuperXDetector.Segments
        {
            // A read-only copy is returned so callers cannot change the cached list.
            get { return COMUtils.Try(() => Segments.ToReadOnlyCopy(), typeof(EdxDetectorException)); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether option is enabled to offset to smaller gun alpha when near high energy threshold. 
        /// </summary>
        bool ISuperXDetector.IsGunLensProtectorEnabled
        {
            get { return COMUtils.Try(() => IsGunLensProtectorEnabled, typeof(EdxDetectorException)); }
            // Enable or Disable is called on every set, even when the value is unchanged.
            set { COMUtils.Try(() => IsGunLensProtectorEnabled = value, typeof(EdxDetectorException)); }
        }

        /// <summary>
        /// Gets the type of the ISuperXDetector.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        SuperXType ISuperXDetector.SuperXType
        {
            get { return SuperXType; }
        }
    }    
}
