/*
 * Derives one width from a Bruker detector's two sigma terms: sqrt(5.898*SigmaLin + SigmaAbs)
 * times 2*sqrt(2 ln 2) (about 2.3548), the Gaussian sigma-to-FWHM factor. For example, SigmaLin
 * 0.001 and SigmaAbs 0.0005 give sqrt(0.006398), about 0.0800, so the width is about 0.188.
 */
using System;

namespace Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis
{
    public class BrukerEdsEnergyResolution : IEdsVendorEnergyResolution
    {
        public double? MnFWHM
        {
            get
            {
                if (SigmaLin == null || SigmaAbs == null)
                    return null;
                return CalculateMnFWHM();
            }
            set
            {
                if (value == null)
                {
                    SigmaLin = null;
                    SigmaAbs = null;
                    return;
                }
                // A non-null assignment only sets SigmaLin to 1 and leaves SigmaAbs as it is. The
                // getter recomputes from the sigmas rather than returning the assigned value.
                SigmaLin = 1; // SigmaLin and SigmaAbs cannot be reverse calculated
            }
        }

        public double? SigmaAbs { get; set; }
        public double? SigmaLin {get; set;}

        public double CalculateMnFWHM()
        {
            var twoSqrt2ln2 = 2*Math.Sqrt(2*Math.Log(2));
            return Math.Sqrt(5.898*SigmaLin.Value + SigmaAbs.Value)*twoSqrt2ln2;
        }

    }
}
