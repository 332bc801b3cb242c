using System;
using System.Collections.Generic;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using Rendario.Imaging.gen.Pipeline;
using TemApp.OneOmp.IOM4.Extensions;

namespace TemApp.OneOmp.IOM4.SuperX
{
    /// <summary>
    /// IOM 4 implementation of ISuperXSegmentContext
    /// </summary>
    public class SuperXSegmentContext : SuperXSegmentContext<IomAcquisitionEdxRCW.ISuperXSegmentContext>
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="SuperXSegmentContext"/> class.
        /// </summary>
        /// <param name="disposeStack">The dispose stack.</param>
        /// <param name="iomSuperXSegmentContext">The iom super x segment context.</param>
        /// <param name="segment">The segment.</param>
        public SuperXSegmentContext(IDisposeStack disposeStack, IomAcquisitionEdxRCW.ISuperXSegmentContext iomSuperXSegmentContext, ISuperXSegment segment)
            : base(disposeStack, iomSuperXSegmentContext, segment)
        {
        }
    }

    /// <summary>
    /// ISuperXSegmentContext implementation.  
    /// </summary>
    public class SuperXSegmentContext<TIOMISuperXSegmentContext> : SuperXSegmentContextBase<TIOMISuperXSegmentContext>
        where TIOMISuperXSegmentContext : class, IomAcquisitionEdxRCW.ISuperXSegmentContext
    {
        /// <summary>
        /// SuperXSegmentContext ctor
        /// </summary>
        /// <param name="disposeStack">The Dispose Stack to add the SuperXSegmentContext instance to so it may be released when owning object is disposed.</param>
        /// <param name="iomSuperXSegmentContext">The actual IOM segment context</param>
        /// <param name="segment">The superx segment properties (via derived classes)</param>
        public SuperXSegmentContext(IDisposeStack disposeStack, TIOMISuperXSegmentContext iomSuperXSegmentContext, ISuperXSegment segment) : base(disposeStack, iomSuperXSegmentContext)
        {
            // A segment is required, so the Segment property never returns null.
            Segment = segment.ThrowWhenNull($"{nameof(segment)}");
        }

        #region SuperXSegmentContext
        /// <summary>
        /// Gets the segment.
        /// </summary>
        protected override ISuperXSegment Segment { get; }
        #endregion

        /// <summary>
        /// Enables the current _isEnabled flag.
        /// </summary>
        protected override void Enable()
        {
            // Enabling goes straight to the IOM context, and the state is read back from IOM
            // through IsEnabled.
            this.IOMSuperXSegmentContext.Enable();
        }

        /// <summary>
        /// Disables the current _isEnabled flag.
        /// </summary>
        protected override void Disable()
        {
            this.IOMSuperXSegmentContext.Disable();
        }

        /// <summary>
        /// Gets a value indicating whether this <see cref="SuperXSegmentContext{TIOMISuperXSegmentContext}"/> is enabled.
        /// </summary>
        protected override bool IsEnabled
        {
            get { return this.IOMSuperXSegmentContext.IsEnabled; }
        }

        /// <summary>
        /// Gets or sets the output of this instrument data source.
        /// </summary>
        protected override IPipelineSource Output
        {
            get
            {
                // Non-G2 segment contexts have no pipeline output; SuperXG2SegmentContext
                // overrides this.
                throw new NotSupportedException();
            }
        }
    }
}
