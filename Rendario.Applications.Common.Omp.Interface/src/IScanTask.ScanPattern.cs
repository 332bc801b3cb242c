/*
 * Adds scan pattern and end position setters to the partial IScanTask.
 */
using Rendario.Imaging.gen.Pipeline;
using Rendario.Imaging.gen.Scanning;

namespace Rendario.Applications.Common.Omp.Interface
{
    public partial interface IScanTask
    {
        void SetScanPattern(IPattern pattern);
        void SetEndPosition(ScanPosition endPosition);
    }
}
