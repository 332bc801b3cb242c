/*
 * Adapts an IOM EDX detector context to the platform context interface. Bin count, dispersion and
 * shaping time are read and written through the IOM get and set methods on each access, so no
 * value is held here and each write goes straight to the IOM context; offset can only be read. The
 * non-generic class fixes the IOM type, and both classes pass releaseContext, defaulting to true,
 * to the base.
 */
#region Using Directives
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Imaging.gen.Pipeline;
using IomAcquisitionEdxRCW;
using TemApp.Core.Utilities.Dispose;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Interfaces;
#endregion

namespace TemApp.OneOmp.IOM4.Edx
{
    public class EdxDetectorContext : EdxDetectorContext<IomAcquisitionEdxRCW.IEdxDetectorContext>
    {
        public EdxDetectorContext(IomAcquisitionEdxRCW.IEdxDetectorContext iomDetectorContext, bool releaseContext = true) 
            : base(iomDetectorContext, releaseContext)
        {
        }
    }

    public class EdxDetectorContext<TIOMIEdxDetectorContext> : EdxDetectorContextBase<TIOMIEdxDetectorContext> where TIOMIEdxDetectorContext : class, IomAcquisitionEdxRCW.IEdxDetectorContext
    {
        /// <summary>
        /// The wrapped IOM context itself is exposed as the source object.
        /// </summary>
        protected override object Source => IOMDetectorContext;
        
        protected override IPipelineSource Output => IOMDetectorContext.Output;

        protected override int BinCount
        {
            get => IOMDetectorContext.GetBinCount();
            set => IOMDetectorContext.SetBinCount(value);
        }

        protected override double Dispersion
        {
            get => IOMDetectorContext.GetDispersion();
            set => IOMDetectorContext.SetDispersion(value);
        }

        protected override double ShapingTime
        {
            get => IOMDetectorContext.GetShapingTime();
            set => IOMDetectorContext.SetShapingTime(value);
        }

        protected override double OffSet => IOMDetectorContext.GetOffset();

        public EdxDetectorContext(TIOMIEdxDetectorContext iomDetectorContext, bool releaseContext = true)
            : base(iomDetectorContext, releaseContext)
        {
        }
    }
}
