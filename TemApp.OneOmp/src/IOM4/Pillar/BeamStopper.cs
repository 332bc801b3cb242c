using Rendario.Applications.Common.Omp.Interface;
using IomOpticsRCW;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4.Extensions;
using IBeamStopper = IomOpticsRCW.IBeamStopper;

namespace TemApp.OneOmp.IOM4.Pillar
{
    /// <summary>
    /// Represents the beam stopper.
    /// </summary>
    public class BeamStopper : BeamStopperBase<IBeamStopper>
    {
        /// <summary>
        /// Gets the BeamStopperState.
        /// </summary>
        protected override BeamStopperState State => IOMBeamStopper.State.ToOmpBeamStopperState();

        /// <summary>
        /// Gets a value indicating whether BeamStopper is Available.
        /// </summary>
        protected override bool IsAvailable => IOMBeamStopper.IsAvailable;

        /// <summary>
        /// Constructor for the BeamStopper.
        /// </summary>
        /// <param name="disposeStack">DisposeStack.</param>
        /// <param name="platformAccess">Instance of IPlatformAccess.</param>
        /// <param name="instrument">Instance of IInstrument.</param>
        /// <param name="iomBeamStopper">IBeamStopper object.</param>
        public BeamStopper(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, IBeamStopper iomBeamStopper)
            : base(disposeStack, platformAccess, instrument, iomBeamStopper)
        {
        }

        /// <summary>
        /// Perform the OMP Command: Insert
        /// </summary>
        protected override void Insert()
        {
            // Commands are forwarded unchanged. Availability checks and error translation, if any,
            // are left to the base class or the hardware.
            IOMBeamStopper.Insert();
        }

        /// <summary>
        /// Perform the OMP Command: InsertHalfway
        /// </summary>
        protected override void InsertHalfway()
        {
            // Halfway insertion is a separate hardware command, not a stage of Insert.
            IOMBeamStopper.InsertHalfway();
        }

        /// <summary>
        /// Perform the OMP Command: Retract
        /// </summary>
        protected override void Retract()
        {
            // Retract is forwarded directly to the hardware beam stopper.
            IOMBeamStopper.Retract();
        }
    }
}
