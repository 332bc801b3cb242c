/*
 * Adapts an acquisition detector context to DetectorContextBase, exposing the raw context as
 * Source and its Output as the pipeline source.
 */
using TemApp.OneOmp.Base;
using TemApp.OneOmp.IOM4.Extensions;

namespace TemApp.OneOmp.IOM4
{
    // ReSharper disable once UnusedType.Global
    public class DetectorContext : DetectorContextBase<IomAcquisitionCoreRCW.IDetectorContext>
    {
        /// <summary>
        /// releaseContext defaults to true and is passed unchanged to the base.
        /// </summary>
        public DetectorContext(IomAcquisitionCoreRCW.IDetectorContext iomDetectorContext, bool releaseContext = true)
            : base(iomDetectorContext, releaseContext)
        {
        }

        protected override object Source => this.IOMDetectorContext;

        protected override Rendario.Imaging.gen.Pipeline.IPipelineSource Output => this.IOMDetectorContext.Output;
    }
}
