using System;
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.SharedObjects;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using Rendario;

namespace TemApp.OneOmp.Generic.Pillar
{
    /// <summary>
    /// Provides Wrapper of the Cameral buffer construction from the microscope.
    /// </summary>
    /// <seealso cref="T:TemApp.Core.Utilities.Dispose.DisposableObjectBase" />
    public class CameraLengthBuffer : DisposableObjectBase
    {
        /// <summary>
        /// Tolerance for comparing camera lengths
        /// </summary>
        private const int CameraLengthValueTolerance = 1;

        /// <summary>
        /// Current column mode that the buffers are built for
        /// </summary>
        private readonly ColumnMode _columnMode;

        /// <summary>
        /// Gets the magnification mode series to which this buffer belongs
        /// </summary>
        public MagnificationSeries MagnificationModeSeries { get; }

        /// <summary>
        /// Gets the camera lengths.
        /// </summary>
        /// <value>
        /// The camera lengths.
        /// </value>
        private Dictionary<ObjectiveLensMode, ICollection<CameraLength>> CameraLengths { get; } =
            new Dictionary<ObjectiveLensMode, ICollection<CameraLength>>();

        /// <summary>
        /// Initializes a new instance of the <see cref="CameraLengthBuffer"/> class.
        /// </summary>
        /// <param name="disposeStack">The dispose stack.</param>
        /// <param name="cameraLengths">The camera lengths.</param>
        /// <param name="mode">Column mode that the buffers are valid for.</param>
        public CameraLengthBuffer(
            IDisposeStack disposeStack,
            IDictionary<ObjectiveLensMode, ICollection<CameraLength>> cameraLengths,
            ColumnMode mode)
            : base(disposeStack)
        {
            // Entries are copied into this buffer's own dictionary, so later changes to the
            // caller's dictionary do not affect it, although the collections themselves are
            // shared.
            this.CameraLengths.AddRange(cameraLengths);
            // The column mode is fixed at construction; IsValid compares against it so that
            // callers can rebuild the buffer when the mode changes.
            this._columnMode = mode;
        }

        /// <summary>
        /// Checks if current buffer is valid for the required column mode
        /// </summary>
        /// <param name="mode"> Column mode that will be used to apply the setting on</param>
        /// <returns> True if current buffers are valid otherwise false </returns>
        public bool IsValid(ColumnMode mode)
        {
            return this._columnMode.Equals(mode);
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
            // Guards against a second release of the same COM objects.
            if (this.IsDisposed)
            {
                return;
            }

            if (disposing)
            {
                // Releases the COM object behind each camera length, in every objective lens mode,
                // only on explicit disposal and not from the finalizer.
                foreach (var cl in this.CameraLengths.Keys.SelectMany(objectiveLensMode => this.CameraLengths[objectiveLensMode]))
                {
                    cl.IOMSource.ReleaseCOMInstance();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Gets the camera lengths for the specified mode.
        /// </summary>
        /// <param name="mode">The camera length mode.</param>
        /// <returns>
        /// All camera lengths in buffer.
        /// </returns>
        public IList<CameraLength> GetCameraLengths(ObjectiveLensMode mode)
        {
            // Throws KeyNotFoundException for a mode absent from the buffer, unlike Find; returns
            // a copy, so callers cannot alter the buffer.
            return this.CameraLengths[mode].ToList();
        }

        /// <summary>
        /// Gets the camera length.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <param name="index">The index.</param>
        /// <returns>
        /// The matching camera length
        /// </returns>
        public CameraLength GetCameraLength(ObjectiveLensMode mode, uint index)
        {
            // Throws for an absent mode; returns null when the mode exists but no entry has that
            // index.
            return this.CameraLengths[mode].FirstOrDefault(x => x.Index == index);
        }

        /// <summary>
        /// Find the camera length buffer for the specified mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <param name="cameraLength">Length of the camera.</param>
        /// <returns>The camera length specified for given mode.</returns>
        public CameraLength Find(ObjectiveLensMode mode, double cameraLength)
        {
            if (!this.CameraLengths.ContainsKey(mode))
            {
                return null;
            }

            // Matches on DisplayValue within the tolerance of 1 passed to RangeComparer, and
            // returns the first match in collection order.
            return this.CameraLengths[mode].FirstOrDefault(x => RangeComparer.Compare(x.DisplayValue, cameraLength, CameraLengthValueTolerance) == 0);
        }
    }
}
