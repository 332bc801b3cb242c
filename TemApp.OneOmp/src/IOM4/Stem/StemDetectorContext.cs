/*
 * Adds bit-depth control to the scanning detector context for STEM contexts. The protected virtual
 * BitDepth converts between the device's bit-depth values and StemDetectorBitDepth in both
 * directions. The explicit interface property routes each get and set through COMUtils.Try with
 * ScanningDetectorException. The non-generic class fixes the device interface type.
 */
using Rendario.Applications.Common.Omp.Interface;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.OneOmp.IOM4.Scanning;
using TemApp.Core.Utilities.Extensions;

namespace TemApp.OneOmp.IOM4.Stem
{
    public class StemDetectorContext : StemDetectorContext<IomAcquisitionStemRCW.IStemDetectorContext>
    {
        public StemDetectorContext(IomAcquisitionStemRCW.IStemDetectorContext iomStemDetectorContext, bool releaseContext = true)
            : base(iomStemDetectorContext, releaseContext)
        {
        }
    }

    public class StemDetectorContext<TIOMStemDetectorContext> : ScanningDetectorContext<TIOMStemDetectorContext>, IStemDetectorContext
        where TIOMStemDetectorContext : class, IomAcquisitionStemRCW.IStemDetectorContext
    {
        protected virtual StemDetectorBitDepth BitDepth
        {
            get => IOMDetectorContext.GetBitDepth().ToOmpStemDetectorBitDepth();
            set => IOMDetectorContext.SetBitDepth(value.ToIomStemDetectorBitDepth());
        }

        public StemDetectorContext(TIOMStemDetectorContext iomStemDetectorContext, bool releaseContext = true)
            : base(iomStemDetectorContext, releaseContext)
        {
        }

        StemDetectorBitDepth IStemDetectorContext.BitDepth
        {
            // Interface callers reach the virtual property, so an override in a subclass also
            // applies here.
            get => COMUtils.Try(() => BitDepth, typeof(ScanningDetectorException));
            set => COMUtils.Try(() => BitDepth = value, typeof(ScanningDetectorException));
        }
    }
}
