using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Models;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.IOM4.SuperX
{
    /// <summary>
    /// IOM 4 implementation of SuperXSegment.
    /// </summary>
    public class SuperXSegment : SuperXSegmentBase<IomAcquisitionEdxRCW.ISuperXSegment>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SuperXSegment"/> class.
        /// </summary>
        /// <param name="disposeStack">The dispose stack.</param>
        /// <param name="iomSuperXSegment">The iom super x segment.</param>
        public SuperXSegment(IDisposeStack disposeStack, IomAcquisitionEdxRCW.ISuperXSegment iomSuperXSegment) : base(disposeStack, iomSuperXSegment)
        {
        }

        /// <summary>
        /// Gets the dead time fraction.
        /// </summary>
        protected override double DeadTimeFraction
        {
            // This and the other getters read the COM object live on every call; nothing is
            // cached.
            get { return this.IOMSuperXSegment.DeadTimeFraction; }
        }

        /// <summary>
        /// Gets the temperature.
        /// </summary>
        protected override double Temperature
        {
            get { return this.IOMSuperXSegment.Temperature; }
        }

        /// <summary>
        /// Gets the input count rate.
        /// </summary>
        protected override int InputCountRate
        {
            // The input and output count rates are separate readings from the IOM; this class does
            // not derive one from the other.
            get { return this.IOMSuperXSegment.InputCountRate; }
        }

        /// <summary>
        /// Gets the output count rate.
        /// </summary>
        protected override int OutputCountRate
        {
            get { return this.IOMSuperXSegment.OutputCountRate; }
        }

        /// <summary>
        /// Gets the segment id.
        /// </summary>
        protected override int SegmentId
        {
            get { return this.IOMSuperXSegment.SegmentId; }
        }

        /// <summary>
        /// Gets the name.
        /// </summary>
        protected override string Name
        {
            get { return this.IOMSuperXSegment.Name; }
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="ISuperXSegment"/> is available.
        /// </summary>
        protected override bool IsAvailable
        {
            get { return this.IOMSuperXSegment.IsAvailable; }
        }
    }
}
