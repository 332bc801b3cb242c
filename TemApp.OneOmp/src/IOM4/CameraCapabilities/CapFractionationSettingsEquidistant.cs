/*
 * Fractionation settings for equidistant fractions, with a fraction count that is read and written
 * straight on the wrapped object. The interface member wraps each access in COMUtils.Try with
 * CameraDetectorException, while the protected property does not. By default, the wrapped object
 * is released at disposal.
 */
using System;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
    /// <summary>
    /// Cap Fractionation Settings Equidistant
    /// </summary>
    public class CapFractionationSettingsEquidistant : CapFractionationSettings<Iom4AcquisitionRCW.IEquidistantFractions>,
                                                       ICapFractionationSettingsEquidistant
    {
        protected override FractionationType Type => FractionationType.EquidistantFractionation;

        protected int NumberOfFractions
        {
            // Each get and set is a separate call on the wrapped object; this class caches no
            // value.
            get { return IOMFractionationType.NumberOfFractions; }
            set { IOMFractionationType.NumberOfFractions = value; }
        }

        public CapFractionationSettingsEquidistant(Iom4AcquisitionRCW.IEquidistantFractions iomEquidistantFractions, bool releaseDoseFractionType = true) : base(iomEquidistantFractions, releaseDoseFractionType)
        {
        }

        int ICapFractionationSettingsEquidistant.NumberOfFractions
        {
            get { return COMUtils.Try(() => NumberOfFractions, typeof(CameraDetectorException)); }
            set { COMUtils.Try(() => NumberOfFractions = value, typeof(CameraDetectorException)); }
        }
    }
}
