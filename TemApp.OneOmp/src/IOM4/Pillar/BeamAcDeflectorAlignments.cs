using Rendario.Applications.Common.Omp.Interface;
using Rendario.Types;
using IomOpticsRCW;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Extensions;
using IomOpticsAlignmentsRCW;
using IBeamAcDeflectorAlignments = IomOpticsRCW.IBeamAcDeflectorAlignments;
using IAcDeflectorHardwareCorrection = Rendario.Applications.Common.Omp.Interface.IAcDeflectorHardwareCorrection;

namespace TemApp.OneOmp.IOM4.Pillar
{
    /// <summary>
    /// Represents the Beam AcDeflector Alignments.
    /// </summary>
    public class BeamAcDeflectorAlignments : BeamAcDeflectorAlignmentsBase<IOptics3, IBeamAcDeflectorAlignments>
    {
        /// <summary>
        /// Represents the AcDeflector hardware correction of the STEM mode.
        /// </summary>
        protected override IAcDeflectorHardwareCorrection HardwareCorrection => CacheProperty(() => new AcDeflectorHardwareCorrection(DisposeStack, PlatformAccess, Instrument,
                                                                                                                      IOMOptics.Alignments.As<IOpticsAlignments3>().StemBeamHardwareCorrection.As<IAcDeflectorHardwareCorrection2>()),"HardwareCorrection"
                                                                                             );

        /// <summary>
        /// Gets the lower correction shift for the coma free alignment.
        /// </summary>
        protected override PointD LowerCorrection => IOMBeamAcDeflectorAlignments.LowerCorrection.ToPointD(true);

        /// <summary>
        /// Gets the value describing its coordinate system in reference to the beam pivot point.
        /// </summary>
        protected override PointD ShiftPivotPoint => IOMBeamAcDeflectorAlignments.ShiftPivotPoint.ToPointD(true);

        /// <summary>
        /// Gets the scan rotation correction of the Beam.
        /// </summary>
        protected override double ScanRotationCorrection => IOMBeamAcDeflectorAlignments.ScanRotationCorrection;

        /// <summary>
        /// Gets the upper angle in x and y direction.
        /// </summary>
        protected override double UpperAngleXy => IOMBeamAcDeflectorAlignments.UpperAngleXY;

        /// <summary>
        /// Gets the upper sensitivity ratio in x and y direction.
        /// </summary>
        protected override double UpperSensitivityRatioXy => IOMBeamAcDeflectorAlignments.UpperSensitivityRatioXY;

        /// <summary>
        /// Gets the intensity list.
        /// </summary>
        protected override double IntensityList => IOMOptics.Alignments.As<IOpticsAlignments3>().IntensityList;

        /// <summary>
        /// Gets or sets the gun cross over.
        /// </summary>
        protected override double GunCrossOver
        {
            // Each access re-queries the IOpticsAlignments3 view; nothing is cached, so every read
            // and write goes to the hardware.
            get
            {
                return IOMOptics.Alignments.As<IOpticsAlignments3>().GunCrossover;
            }
            set
            {
                // The value is written straight through; no range check is made in this class.
                IOMOptics.Alignments.As<IOpticsAlignments3>().GunCrossover = value;
            }
        }

        /// <summary>
        /// Gets the focus correction of the current operational objective.
        /// </summary>
        protected override double FocusCorrection => IOMOptics.Alignments.As<IOpticsAlignments3>().FocusCorrection;

        /// <summary>
        /// Constructor for pillar BeamAcDeflectorAlignments Class
        /// </summary>
        /// <param name="disposeStack">DisposeStack.</param>
        /// <param name="platformAccess">Instance of IPlatformAccess.</param>
        /// <param name="instrument">Instance of IInstrument.</param>
        /// <param name="iomOptics">IOMOptics3 object.</param>
        /// <param name="iomBeamAcDeflectorAlignments">IOMBeamAcDeflectorAlignments object.</param>
        public BeamAcDeflectorAlignments(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, IOptics3 iomOptics, IBeamAcDeflectorAlignments iomBeamAcDeflectorAlignments)
            : base(disposeStack, platformAccess, instrument, iomOptics, iomBeamAcDeflectorAlignments)
        {
        }
    }
}
