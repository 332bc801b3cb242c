using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Interfaces;
using Rendario.Imaging.gen.Pipeline;

namespace TemApp.OneOmp.IOM4.SuperX
{
    /// <summary>
    /// IOM 4 implementation of ISuperXSegmentContext as applied to SuperXG2.
    /// </summary>
    public class SuperXG2SegmentContext : SuperXSegmentContext<IomAcquisitionEdxRCW.ISuperXG2SegmentContext>
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="SuperXG2SegmentContext"/> class.
        /// </summary>
        /// <param name="disposeStack">The dispose stack.</param>
        /// <param name="iomSuperXSegmentContext">The iom super x segment context.</param>
        /// <param name="segment">The segment.</param>
        public SuperXG2SegmentContext(IDisposeStack disposeStack, IomAcquisitionEdxRCW.ISuperXG2SegmentContext iomSuperXSegmentContext, ISuperXSegment segment)
            : base(disposeStack, iomSuperXSegmentContext, segment)
        {
        }

        /// <summary>
        /// Gets or sets the output of this instrument data source.
        /// </summary>
        protected override IPipelineSource Output
        {
            get
            {
                // Only the G2 segment context exposes a pipeline output, and the base type throws
                // NotSupportedException for it.
                return this.IOMSuperXSegmentContext.Output;
            }
        }
    }
}
