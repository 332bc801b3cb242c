/*
 * Adapts the acquisition CMOS protector to CmosProtectorBase; its only addition is the state read.
 */
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.IOM4
{
    // ReSharper disable once UnusedType.Global
    public class CmosProtector : CmosProtectorBase<IomAcquisitionCameraRCW.ICmosProtector>
    {
        public CmosProtector(IDisposeStack disposeStack,
                             IPlatformAccess platformAccess,
                             Rendario.Applications.Common.Omp.Interface.IInstrument instrument,
                             IomAcquisitionCameraRCW.ICmosProtector iomCmosProtector)
            : base(disposeStack, platformAccess, instrument, iomCmosProtector)
        {
        }

        /// <summary>
        /// Reads the acquisition-layer state and converts it with the ToOmpCmosProtectorState
        /// extension.
        /// </summary>
        protected override Rendario.Applications.Common.Omp.Interface.CmosProtectorState GetState() => IOMCmosProtector.GetState().ToOmpCmosProtectorState();
    }
}
