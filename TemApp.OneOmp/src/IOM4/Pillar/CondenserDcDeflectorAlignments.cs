/*
 * Exposes the condenser DC deflector alignment settings as OMP vectors. Tilt, shift and tilt
 * offset go through the condenser alignments object held by the base class, while the pivot points
 * and lower correction go through a second interface cast from it in the constructor. Each getter
 * converts the IOM coordinate to a vector, and each setter builds a temporary coordinate, assigns
 * it and then disposes it.
 */
using System;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Types;
using IomOpticsAlignmentsRCW;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Extensions;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.IOM4.Pillar
{
    /// <summary>
    /// Represents the OMP implementation of the <see cref="ICondenserDcDeflectorAlignments"/> interface.
    /// </summary>
    public class CondenserDcDeflectorAlignments : CondenserDcDeflectorAlignmentsBase<ICondenserDcDeflectorAlignments3>
    {
        #region Protected Properties

        /// <summary>
        /// The cast result is stored without a null check, and the pivot-point and lower-correction
        /// properties read and write through it.
        /// </summary>
        protected IDcDeflectorAlignments3 IOMIDcDeflectorAlignments3 { get; }

        protected override IVector Tilt
        {
            get => IOMCondenserDcDeflectorAlignments.TiltOffset.ToVector();
            set
            {
                // The coordinate wrapper is disposed once the IOM has taken the value, so the
                // assignment has to stay inside the using block.
                using (var vector = value.ToCoordinateFloat())
                {
                    IOMCondenserDcDeflectorAlignments.TiltOffset = vector.Object;
                }
            }
        }

        protected override IVector Shift
        {
            get => IOMCondenserDcDeflectorAlignments.ShiftOffset.ToVector();
            set
            {
                using (var vector = value.ToCoordinateFloat())
                {
                    IOMCondenserDcDeflectorAlignments.ShiftOffset = vector.Object;
                }
            }
        }

        protected override IVector TiltPivotPoint
        {
            get => IOMIDcDeflectorAlignments3.TiltPivotPoint.ToVector();
            set
            {
                using (var vector = value.ToCoordinateFloat())
                {
                    IOMIDcDeflectorAlignments3.TiltPivotPoint = vector.Object;
                }
            }
        }

        protected override IVector ShiftPivotPoint
        {
            get => IOMIDcDeflectorAlignments3.ShiftPivotPoint.ToVector();
            set
            {
                using (var vector = value.ToCoordinateFloat())
                {
                    IOMIDcDeflectorAlignments3.ShiftPivotPoint = vector.Object;
                }
            }
        }

        protected override IVector LowerCorrection
        {
            get => IOMIDcDeflectorAlignments3.LowerCorrection.ToVector();
            set
            {
                using (var vector = value.ToCoordinateFloat())
                {
                    IOMIDcDeflectorAlignments3.LowerCorrection = vector.Object;
                }
            }
        }

        protected override IVector TiltOffset
        {
            // Reads and writes the same IOM TiltOffset as Tilt, so setting either one changes what
            // the other returns.
            get => IOMCondenserDcDeflectorAlignments.TiltOffset.ToVector();
            set
            {
                using (var vector = value.ToCoordinateFloat())
                {
                    IOMCondenserDcDeflectorAlignments.TiltOffset = vector.Object;
                }
            }
        }

        #endregion

        #region Constructors and Finalizer

        public CondenserDcDeflectorAlignments(IDisposeStack disposeStack, IPlatformAccess platformAccess,
                                              IInstrument instrument,
                                              ICondenserDcDeflectorAlignments3 iomCondenserDcDeflectorAlignments)
            : base(disposeStack, platformAccess, instrument, iomCondenserDcDeflectorAlignments)
        {
            // Runs after the base constructor, which supplies IOMCondenserDcDeflectorAlignments.
            IOMIDcDeflectorAlignments3 = IOMCondenserDcDeflectorAlignments.DcDeflectorAlignments.As<IDcDeflectorAlignments3>();
        }

        #endregion
    }
}
