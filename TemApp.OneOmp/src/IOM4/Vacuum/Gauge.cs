using Rendario.Applications.Common.Omp.Interface;
using RenleFen;
using System.Diagnostics.CodeAnalysis;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.IOM4.Vacuum
{
    /// <summary>
    /// Implements <see cref="IGauge"/> using the IOM Api.
    /// </summary>
    public class Gauge : GaugeBase<RenleFen.IGauge>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Gauge"/> class.
        /// </summary>
        /// <param name="disposeStack">The object's disposal stack used to dipose system resources.</param>
        /// <param name="platformAccess">The platform access.</param>
        /// <param name="instrument">The instrument.</param>
        /// <param name="iomGauge">The IOM gauge device.</param>
        public Gauge(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, RenleFen.IGauge iomGauge) : base(disposeStack, platformAccess, instrument, iomGauge)
        {
        }

        /// <inheritdoc/>
        protected override string Name => IOMGauge.Name;

        /// <inheritdoc/>
        protected override GaugeState State => IOMGauge.State.ToOmpGaugeState();

        /// <inheritdoc/>
        protected override double Pressure => IOMGauge.Pressure;

        /// <inheritdoc/>
        protected override bool IsUnderflow => IOMGauge.IsUnderflow;

        /// <inheritdoc/>
        protected override bool IsOverflow => IOMGauge.IsOverflow;

        /// <inheritdoc/>
        protected override TripInterval TripInterval => IOMGauge.TripInterval.ToOmpTripInterval();
    }
}
