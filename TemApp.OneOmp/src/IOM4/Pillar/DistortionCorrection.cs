using System.Linq;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Types;
using Rendario.Common.gen;
using IomOpticsAlignmentsRCW;
using IomOpticsRCW;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.Extensions;
using TemApp.OneOmp.Interfaces;
using Vector = Rendario.Applications.Common.Types.Vector;

namespace TemApp.OneOmp.IOM4.Pillar
{
    /// <summary>
    /// Represents the OMP implementation of the <see cref="IDistortionCorrection"/> interface.
    /// </summary>
    public class DistortionCorrection : DistortionCorrectionBase<IOptics3>
    {
        #region Protected Properties

        /// <summary>
        /// Obtained through As with no null check; the properties fail on access if the cast did
        /// not succeed.
        /// </summary>
        protected IDistortionCorrection2 IOMIDistortionCorrection2 { get; }

        /// <summary>
        /// Gets or sets the <see cref="Vector"/> used for the investigation distortion.
        /// </summary>
        protected override Vector Distortion
        {
            get => IOMIDistortionCorrection2.Distortion.ToVector();
            set
            {
                using (var vector = value.ToCoordinateFloat())
                {
                    IOMIDistortionCorrection2.Distortion = vector.Object;
                }
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="Vector"/> to use in the optics.
        /// </summary>
        protected override Vector DistortionCorrect
        {
            get => IOMIDistortionCorrection2.DistortionCorrection.ToVector();
            set
            {
                using (var vector = value.ToCoordinateFloat())
                {
                    IOMIDistortionCorrection2.DistortionCorrection = vector.Object;
                }
            }
        }

        /// <summary>
        /// Gets or sets a <see cref="VectorCollection"/>, used to configure the Intermediate Distortion for each mag in the mainscreen magnification table.
        /// </summary>
        protected override VectorCollection DistortionCorrectionCollection
        {
            get
            {
                var vectorCollection = new VectorCollection();

                // The COM collection arrives as an object array; each element must be
                // ICoordinateFloat or Cast throws while enumerating.
                vectorCollection.AddRange(IOMIDistortionCorrection2.DistortionCorrectionCollection.Cast<ICoordinateFloat>().Select(vector => vector.ToVector()));

                return vectorCollection;
            }
            set
            {
                // Rejected up front so no partial COM array is ever built.
                value.ThrowWhenNull(nameof(DistortionCorrectionCollection));

                // Every converted coordinate is pushed onto this local stack and disposed after
                // assignment, so the COM side must copy the values.
                using (var cleaner = new Core.Utilities.Dispose.DisposeStack())
                {
                    // Array length equals the input count; an empty collection sends an empty
                    // array.
                    var vectorCollection = new object[value.Count];

                    for (var index = 0; index < value.Count; index++)
                    {
                        vectorCollection[index] = cleaner.Push(value[index].ToCoordinateFloat()).Object;
                    }

                    IOMIDistortionCorrection2.DistortionCorrectionCollection = vectorCollection;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value <see cref="TransformationMatrix2D"/> for the stigmator to stigmator correction to be used.
        /// </summary>
        protected override TransformationMatrix2D StigToStig
        {
            get => IOMIDistortionCorrection2.StigToStig;
            set
            {
                // Null is refused before it reaches the COM property.
                value.ThrowWhenNull(nameof(StigToStig));

                IOMIDistortionCorrection2.StigToStig = value;
            }
        }

        #endregion

        #region Constructors and Finalizer

        public DistortionCorrection(IDisposeStack disposeStack, IPlatformAccess platformAccess,
                                    IInstrument instrument, IOptics3 iomOptics)
            : base(disposeStack, platformAccess, instrument, iomOptics)
        {
            // Alignments are reached through the optics stored by the base constructor, which has
            // run by this point.
            var iomOpticsAlignments = IOMOptics.Alignments.As<IOpticsAlignments3>();
            IOMIDistortionCorrection2 = iomOpticsAlignments.DistortionCorrection.As<IDistortionCorrection2>();
        }

        #endregion
    }
}
