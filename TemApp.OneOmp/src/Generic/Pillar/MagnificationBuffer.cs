using System;
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.SharedObjects;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using Rendario;

namespace TemApp.OneOmp.Generic.Pillar
{
    /// <summary>
    /// Provides Wrapper of the Magnification buffer construction from the microscope.
    /// </summary>
    /// <seealso cref="T:TemApp.Core.Utilities.Dispose.DisposableObjectBase" />
    public sealed class MagnificationBuffer : DisposableObjectBase
    {
        /// <summary>
        /// Tolerance for comparing magnifications
        /// </summary>
        private const int MagnificationValueTolerance = 1;

        /// <summary>
        /// Current column mode that the buffers are built for
        /// </summary>
        private readonly ColumnMode _columnMode;

        /// <summary>
        /// Checks if current buffer is valid for the required column mode
        /// </summary>
        /// <param name="columnMode">Column mode that will be used to apply the setting on</param>
        /// <returns> True if current buffers are valid otherwise false </returns>
        public bool IsValid(ColumnMode columnMode)
        {
            // True only when the buffer was built for exactly this column mode.
            return this._columnMode.Equals(columnMode);
        }

        /// <summary>
        /// Gets the magnification with the given index.
        /// </summary>
        /// <param name="index">The magnification index.</param>
        /// <value>
        /// The magnification with given index or null if it does not exist.
        /// </value>
        public Magnification this[uint index]
        {
            get
            {
                // Linear search across all modes. If an index appears in more than one mode, the
                // first one in dictionary order wins. Returns null when nothing matches.
                foreach (var value in this.Magnifications.Values)
                {
                    foreach (var magnification in value)
                    {
                        if (magnification.Index == index)
                        {
                            return magnification;
                        }
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the magnifications.
        /// </summary>
        /// <value>
        /// The magnifications.
        /// </value>
        private Dictionary<ObjectiveLensMode, ICollection<Magnification>> Magnifications { get; } =
            new Dictionary<ObjectiveLensMode, ICollection<Magnification>>();

        /// <summary>
        /// Initializes a new instance of the <see cref="MagnificationBuffer" /> class.
        /// </summary>
        /// <param name="disposeStack">The dispose stack.</param>
        /// <param name="magnifications">The magnifications.</param>
        /// <param name="columnMode">Column mode that the buffers are valid for.</param>
        public MagnificationBuffer(IDisposeStack disposeStack, IDictionary<ObjectiveLensMode, ICollection<Magnification>> magnifications, ColumnMode columnMode)
            : base(disposeStack)
        {
            // Entries are copied, so the caller's dictionary can change afterwards without
            // affecting this buffer.
            this.Magnifications.AddRange(magnifications);
            this._columnMode = columnMode;
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">
        /// if set to <c>true</c> [disposing] indicates dispose called from user code and managed code is cleaned up, <c>false</c> if called
        /// from finalizer and only unmanaged code is released.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Prevents releasing the same COM objects twice.
            if (this.IsDisposed)
            {
                return;
            }

            if (disposing)
            {
                // COM sources are released only on explicit disposal, never from the finalizer.
                foreach (var mag in this.Magnifications.Keys.SelectMany(objectiveLensMode => this.Magnifications[objectiveLensMode]))
                {
                    mag.IOMSource.ReleaseCOMInstance();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Finds the meagnification matching the given mode, display value and optical submode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <param name="displayValue">The display magnificationValue.</param>
        /// <param name="opticalSubMode">The optical sub-mode.</param>
        /// <returns>The magnification matching the given parameters, or null if not found.</returns>
        public Magnification Find(ObjectiveLensMode mode, double displayValue, OpticalSubMode opticalSubMode)
        {
            if (!this.Magnifications.ContainsKey(mode))
            {
                return null;
            }

            // Both conditions must hold: DisplayValue within the tolerance of 1, and the same
            // optical sub-mode.
            return this.Magnifications[mode].FirstOrDefault(x => RangeComparer.Compare(x.DisplayValue, displayValue, MagnificationValueTolerance) == 0 && x.OpticalSubMode == opticalSubMode);
        }

        /// <summary>
        /// Finds the magnification closest to the magnificationValue in the given magnification list for given mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <param name="magnificationValue">The actual magnificationValue for which closest is to be found.</param>
        /// <returns>The magnification closest to the magnificationValue in the given magnification list for given mode.</returns>
        public Magnification FindClosestMagnificationForMode(ObjectiveLensMode mode, double magnificationValue)
        {
            if (!this.Magnifications.ContainsKey(mode))
            {
                // Unlike Find, an absent mode throws ProjectionException instead of returning
                // null.
                throw new ProjectionException($"Unable to find closest magnification for {magnificationValue}");
            }

            // Compares nominal values, not display values. On a tie the later item wins, because
            // the test is strict. For example, for nominal values 100 and 300 and target 200, the
            // result is 300. An empty collection makes Aggregate throw InvalidOperationException.
            return this.Magnifications[mode]
                .Aggregate((x, y) => Math.Abs(x.NominalMagnification - magnificationValue) < Math.Abs(y.NominalMagnification - magnificationValue) ? x : y);
        }

        /// <summary>
        /// Gets the magnification in given mode from the magnification buffer.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <returns>Magnifications for given mode.</returns>
        public ICollection<Magnification> GetTemMagnifications(ObjectiveLensMode mode)
        {
            if (!this.Magnifications.ContainsKey(mode))
            {
                throw new ProjectionException($"Unable to get TEM magnifications for {mode} mode");
            }

            // Returns the buffer's own collection, not a copy, so changes made by the caller
            // affect this buffer.
            return this.Magnifications[mode];
        }

        /// <summary>
        /// Checks of the given magnification value falls in the overlapping range between magnifications of two modes.
        /// </summary>
        /// <param name="magnificationValue">The actual magnificationValue.</param>
        /// <returns>
        /// The bool indicating magnification falls in the overlapping range or not.
        /// </returns>
        public bool IsMagnificationValueInOverlappingRange(double magnificationValue)
        {
            var isInRange = false;
            var stemModeExist = this.Magnifications.ContainsKey(ObjectiveLensMode.STEM);
            // Needs TEM plus either STEM or Mixed; STEM is preferred when both are present.
            var temModesExist = this.Magnifications.ContainsKey(ObjectiveLensMode.TEM) &&
                                (stemModeExist || this.Magnifications.ContainsKey(ObjectiveLensMode.Mixed));

            if (temModesExist)
            {
                // Relies on each collection being in ascending nominal order, so that Last is the
                // TEM maximum and First the STEM minimum. An empty collection throws here.
                var maxTemMagnificationValue = this.Magnifications[ObjectiveLensMode.TEM].Last().NominalMagnification;
                var minStemMagnificationValue = stemModeExist
                    ? this.Magnifications[ObjectiveLensMode.STEM].First().NominalMagnification
                    : this.Magnifications[ObjectiveLensMode.Mixed].First().NominalMagnification;

                // Bounds are exclusive, and there is no overlap unless the TEM maximum exceeds the
                // lower mode's minimum. For example, with a TEM maximum of 10000 and a STEM
                // minimum of 8000, a value of 9000 is inside the range but 8000 is not.
                if (maxTemMagnificationValue > minStemMagnificationValue && magnificationValue > minStemMagnificationValue && magnificationValue < maxTemMagnificationValue)
                {
                    isInRange = true;
                }
            }
            else
            {
                // A missing mode is logged and reported as not in range, rather than thrown.
                Log.Developer1.Error("Incorrect modes in buffer magnification dictionary.");
            }

            return isInRange;
        }

        private static LogMessage Log { get; } = new LogMessage(Constants.LogOriginator, typeof(MagnificationBuffer));
    }
}
