using Rendario.Applications.Common.Omp.Interface.SampleLoading;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Logging;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.IOM4.SampleLoading
{
    /// <summary>
    /// Implements <see cref="ICassetteSlot"/> for IOM4.
    /// </summary>
    public sealed class CassetteSlot : Slot<IomSampleLoaderRCW.ICassetteSlot>, ICassetteSlot
    {
        /// <summary>
        /// Gets the identifier of the cassette in the cassette slot.
        /// </summary>
        private string CassetteId { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CassetteSlot"/> class.
        /// </summary>
        /// <param name="disposeStack">The object's disposal stack used to dipose system resources.</param>
        /// <param name="platformAccess">The platform access.</param>
        /// <param name="iomSlot">The iom cassette slot.</param>
        /// <param name="cassetteId">The cassette identifier.</param>
        public CassetteSlot(IDisposeStack disposeStack, IPlatformAccess platformAccess, IomSampleLoaderRCW.ICassetteSlot iomSlot, string cassetteId)
            : base(disposeStack, platformAccess, iomSlot, GetIOMControlActionBase(iomSlot), GetIOMTransferAction(iomSlot))
        {
            // Kept separately because the hardware slot itself holds no cassette identifier; the
            // explicit interface member reads this value.
            this.CassetteId = cassetteId;
        }

        /// <summary>
        /// Get IOMControlActionBase inteface pointer.
        /// </summary>
        /// <param name="iomCassetteSlot"> The Iom Cassette slot.</param>
        /// <returns>The control action pointer.</returns>
        private static IomSampleLoaderRCW.IControlActionBase GetIOMControlActionBase(IomSampleLoaderRCW.ICassetteSlot iomCassetteSlot)
        {
            // The transfer action is fetched again here because this runs as a base constructor
            // argument, before any instance field exists to cache it in.
            IomSampleLoaderRCW.ITransferAction transferAction = GetIOMTransferAction(iomCassetteSlot);

            // The control action is reached through the slot's load action, so a slot whose load
            // action does not expose a transfer action fails at construction.
            return transferAction.ControlActionBase.As<IomSampleLoaderRCW.IControlActionBase>();
        }

        /// <summary>
        /// Get IOMTransferAction inteface pointer.
        /// </summary>
        /// <param name="iomCassetteSlot">The Iom Cassette slot.</param>
        /// <returns>The transfer action pointer.</returns>
        private static IomSampleLoaderRCW.ITransferAction GetIOMTransferAction(IomSampleLoaderRCW.ICassetteSlot iomCassetteSlot)
        {
            // Both base constructor arguments derive from the same load action, so the control
            // action and transfer action always describe one operation.
            return iomCassetteSlot.LoadAction.As<IomSampleLoaderRCW.ITransferAction>();
        }

        #region ICassetteSlot

        /// <inheritdoc/>
        string ICassetteSlot.CassetteId => this.CassetteId;

        #endregion ICassetteSlot
    }
}
