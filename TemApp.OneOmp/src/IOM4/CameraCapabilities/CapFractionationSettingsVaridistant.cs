/*
 * Fractionation settings for varidistant fractions, where each fraction has its own definition.
 * DoseFractions converts on every access: reads map the wrapped object's fractions to
 * IDoseFractionDefinition values, and writes convert the given array back before assigning it.
 * Interface access goes through COMUtils.Try with CameraDetectorException. By default, the wrapped
 * object is released at disposal.
 */
using System;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
    /// <summary>
    /// Cap Fractionation Settings Varidistant
    /// </summary>
    public class CapFractionationSettingsVaridistant : CapFractionationSettings<Iom4AcquisitionRCW.IVaridistantFractions>,
                                                       ICapFractionationSettingsVaridistant
    {
        protected override TemApp.OneOmp.Interfaces.FractionationType Type => TemApp.OneOmp.Interfaces.FractionationType.VaridistantFractionation;

        protected IDoseFractionDefinition[] DoseFractions
        {
            get { return IOMFractionationType.Fractions.ToOmpDoseFractions(); }
            // The whole array is converted and assigned in a single step.
            set { IOMFractionationType.Fractions = value.ToIomDoseFractions(); }
        }

        public CapFractionationSettingsVaridistant(Iom4AcquisitionRCW.IVaridistantFractions iomVaridistantFractions, bool releaseDoseFractionType = true) : base(iomVaridistantFractions, releaseDoseFractionType)
        {
        }

        IDoseFractionDefinition[] ICapFractionationSettingsVaridistant.DoseFractions
        {
            get { return COMUtils.Try(() => DoseFractions, typeof(CameraDetectorException)); }
            set { COMUtils.Try(() => DoseFractions = value, typeof(CameraDetectorException)); }
        }
    }
}
