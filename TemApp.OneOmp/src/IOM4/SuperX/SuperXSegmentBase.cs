using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.IOM4.SuperX
{
    /// <summary>
    /// IOM implementation of SuperXSegment.
    /// </summary>
    public abstract class SuperXSegmentBase<TIOMISuperXSegment> : CacheableModel, ISuperXSegment
        where TIOMISuperXSegment : class
    {
        #region ISuperXSegment
        /// <summary>
        /// Gets the dead time fraction.
        /// </summary>
        protected abstract double DeadTimeFraction { get; }

        /// <summary>
        /// Gets the temperature.
        /// </summary>
        protected abstract double Temperature { get; }

        /// <summary>
        /// Gets the input count rate.
        /// </summary>
        protected abstract int InputCountRate { get; }

        /// <summary>
        /// Gets the output count rate.
        /// </summary>
        protected abstract int OutputCountRate { get; }

        /// <summary>
        /// Gets the segment id.
        /// </summary>
        protected abstract int SegmentId { get; }

        /// <summary>
        /// Gets the name.
        /// </summary>
        protected abstract string Name { get; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="ISuperXSegment"/> is available.
        /// </summary>
        protected abstract bool IsAvailable { get; }
        #endregion

        #region Construction

        /// <summary>
        /// Gets or sets the platform access.
        /// </summary>
        /// <value>
        /// The platform access.
        /// </value>
        protected IPlatformAccess PlatformAccess { get; set; }

        /// <summary>
        /// Gets the instrument.
        /// </summary>
        /// <value>
        /// The instrument.
        /// </value>
        protected IInstrument Instrument { get; }

        /// <summary>
        /// The actual IOM3 superx segment.
        /// </summary>
        protected TIOMISuperXSegment IOMSuperXSegment { get; }

        /// <summary>
        /// SuperXSegment ctor
        /// </summary>
        /// <param name="disposeStack">The Dispose Stack to add the IEdxDetector instance to so it may be released when owning object is disposed.</param>
        protected SuperXSegmentBase(IDisposeStack disposeStack, TIOMISuperXSegment iomSuperXSegment)
            : base(disposeStack)
        {
            // A null COM segment is rejected at construction, so every getter can dereference
            // IOMSuperXSegment without a check.
            IOMSuperXSegment = iomSuperXSegment.ThrowWhenNull($"{nameof(iomSuperXSegment)}");
        }
        #endregion

        #region ISuperXSegment

        /// <summary>
        /// Gets the dead time fraction.
        /// </summary>
        double ISuperXSegment.DeadTimeFraction
        {
            get
            {
                // Each interface getter wraps COM failures in EdxDetectorException and puts the
                // property name in the message.
                return COMUtils.Try(() => this.DeadTimeFraction, typeof(EdxDetectorException), x => x.OverrideCOMMessage(nameof(DeadTimeFraction)));
            }
        }

        /// <summary>
        /// Gets the temperature.
        /// </summary>
        double ISuperXSegment.Temperature
        {
            get
            {
                return COMUtils.Try(() => this.Temperature, typeof(EdxDetectorException), x => x.OverrideCOMMessage(nameof(Temperature)));
            }
        }

        /// <summary>
        /// Gets the input count rate.
        /// </summary>
        int ISuperXSegment.InputCountRate
        {
            get
            {
                return COMUtils.Try(() => this.InputCountRate, typeof(EdxDetectorException), x => x.OverrideCOMMessage(nameof(InputCountRate)));
            }
        }

        /// <summary>
        /// Gets the output count rate.
        /// </summary>
        int ISuperXSegment.OutputCountRate
        {
            get
            {
                return COMUtils.Try(() => this.OutputCountRate, typeof(EdxDetectorException), x => x.OverrideCOMMessage(nameof(OutputCountRate)));
            }
        }

        /// <summary>
        /// Gets the segment id.
        /// </summary>
        int ISuperXSegment.SegmentId
        {
            get
            {
                return COMUtils.Try(() => this.SegmentId, typeof(EdxDetectorException), x => x.OverrideCOMMessage(nameof(SegmentId)));
            }
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        string ISuperXSegment.Name
        {
            get
            {
                return COMUtils.Try(() => this.Name, typeof(EdxDetectorException), x => x.OverrideCOMMessage(nameof(Name)));
            }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="ISuperXSegment" /> is available.
        /// </summary>
        bool ISuperXSegment.IsAvailable
        {
            get
            {
                return COMUtils.Try(() => this.IsAvailable, typeof(EdxDetectorException), x => x.OverrideCOMMessage(nameof(IsAvailable)));
            }
        }

        #endregion


    }
}
