/*
 * Exposes three condenser stigmator settings of the probe corrector as PointD values. Reads
 * convert the stigmator's current input value to PointD. Writes convert the point into a
 * coordinate wrapper, which is disposed once it has been assigned. The stigmator collection is
 * resolved once, in the constructor.
 */
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Types;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Extensions;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.IOM4.Pillar
{
    public class ProbeCorrector : ProbeCorrectorBase<IomOpticsRCW.IOptics3>
    {
        protected IomOpticsRCW.IStigmatorCollection IOMIStigmatorCollection { get; }

        public ProbeCorrector(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, IomOpticsRCW.IOptics3 iomOptics)
            : base(disposeStack, platformAccess, instrument, iomOptics) 
        {
            // Resolved once and not null-checked. Every stigmator property reads and writes
            // through this collection.
            IOMIStigmatorCollection = IOMOptics.Stigmators.As<IomOpticsRCW.IStigmatorCollection>();
        }

        protected override PointD CondenserStigmator3Fold
        {
            get => IOMIStigmatorCollection[IomOpticsRCW.enStigmator.STIG_C3_3FOLD].InputValue.ToPointD();
            set
            {
                // The wrapper is disposed only after its object has been assigned to the stigmator
                // input.
                using var iomCoordinate = value.ToCoordinateFloat();
                    IOMIStigmatorCollection[IomOpticsRCW.enStigmator.STIG_C3_3FOLD].InputValue = iomCoordinate.Object;
            }
        }

        protected override PointD CondenserStigmatorComa
        {
            get => IOMIStigmatorCollection[IomOpticsRCW.enStigmator.STIG_C3_COMA].InputValue.ToPointD();
            set
            {
                using var iomCoordinate = value.ToCoordinateFloat();
                IOMIStigmatorCollection[IomOpticsRCW.enStigmator.STIG_C3_COMA].InputValue = iomCoordinate.Object;
            }
        }
        protected override PointD CondenserStigmatorCoarse
        {
            get => IOMIStigmatorCollection[IomOpticsRCW.enStigmator.STIG_C3_COARSE].InputValue.ToPointD();
            set
            {
                using var iomCoordinate = value.ToCoordinateFloat();

                IOMIStigmatorCollection[IomOpticsRCW.enStigmator.STIG_C3_COARSE].InputValue = iomCoordinate.Object;
            }
        }
    }
}
