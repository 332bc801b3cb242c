/*
 * Adapts a wrapped COM gauge object of type TIOMIGauge to the IGauge interface. The constructor
 * rejects null arguments, stores the platform access, instrument and COM gauge, and passes the
 * dispose stack to DisposableObjectBase. Each IGauge property is implemented explicitly: it calls
 * the matching protected abstract member that a subclass supplies and runs that call inside
 * COMUtils.Try. Each call gives COMUtils.Try the VacuumException type and a message override from
 * ErrorCodes.OverrideCOMMessage keyed by the member's name.
 */
using System;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Interfaces;

namespace TemApp.OneOmp.Base
{
    /// <summary>
    /// Use base class to ensure consistent implementation of:
    /// - IDisposable
    /// - Exception wrapping
    /// </summary>
    /// <typeparam name="TIOMIGauge">The generic type of the wrapped "private" gauge.</typeparam>
    public abstract class GaugeBase<TIOMIGauge> 
        : DisposableObjectBase, IGauge where TIOMIGauge : class
    {
        #region Constructors

        /// <summary>
        /// Use constructor to ensure consistency.
        /// </summary>
        /// <param name="platformAccess">Each gauge implementation needs access to the underlying COM components.</param>
        /// <param name="iomGauge">The private COM gauge (see GaugeFactory)</param>
        protected GaugeBase(
            IDisposeStack disposeStack,
            IPlatformAccess platformAccess,
            IInstrument instrument,    
            TIOMIGauge iomGauge
            ) : base(disposeStack)
        {
            // The string given to each ThrowWhenNull call matches the name of the constructor
            // parameter it checks.
            PlatformAccess = platformAccess.ThrowWhenNull("platformAccess");
            Instrument = instrument.ThrowWhenNull("instrument");
            IOMGauge = iomGauge.ThrowWhenNull("iomGauge");
        }

        #endregion

        #region Properties

        /// <summary>
        /// Platform access
        /// </summary>
        protected IPlatformAccess PlatformAccess { get; }

        /// <summary>
        /// The instrument we are talking to.
        /// </summary>
        protected IInstrument Instrument { get; }

        /// <summary>
        /// The underlying IOM COM Gauge reference
        /// </summary>
        protected TIOMIGauge IOMGauge { get; }

        #endregion

        #region IGauge Interface - Exception wrapped properties

        /// <summary>
        /// An explicit implementation, so code holding an IGauge reaches the subclass's Name only
        /// through this wrapper, and nameof ties the override message to this member.
        /// </summary>
        string IGauge.Name => COMUtils.Try<string>(
            () => Name,
            typeof(VacuumException),
            x => ErrorCodes.OverrideCOMMessage(x, nameof(Name)),
            null, true, null, null);

        GaugeState IGauge.State => COMUtils.Try<GaugeState>(
            () => State,
            typeof(VacuumException),
            x => ErrorCodes.OverrideCOMMessage(x, nameof(State)),
            null, true, null, null);

        double IGauge.Pressure => COMUtils.Try<double>(
            () => Pressure,
            typeof(VacuumException),
            x => ErrorCodes.OverrideCOMMessage(x, nameof(Pressure)),
            null, true, null, null);

        bool IGauge.IsUnderflow => COMUtils.Try<bool>(
            () => IsUnderflow,
            typeof(VacuumException),
            x => ErrorCodes.OverrideCOMMessage(x, nameof(IsUnderflow)),
            null, true, null, null);

        bool IGauge.IsOverflow => COMUtils.Try<bool>(
            () => IsOverflow,
            typeof(VacuumException),
            x => ErrorCodes.OverrideCOMMessage(x, nameof(IsOverflow)),
            null, true, null, null);

        /// <summary>
        /// All six IGauge members share this shape. A new IGauge member needs a matching abstract
        /// member below and a wrapper here with its own nameof.
        /// </summary>
        TripInterval IGauge.TripInterval => COMUtils.Try<TripInterval>(
            () => TripInterval,
            typeof(VacuumException),
            x => ErrorCodes.OverrideCOMMessage(x, nameof(TripInterval)),
            null, true, null, null);

        #endregion

        #region Simple gauge state methods.

        /// <summary>
        /// Subclasses implement these directly. Because they are protected, code outside the
        /// hierarchy reads them only through the wrapped IGauge members above.
        /// </summary>
        protected abstract string Name { get; }
        protected abstract GaugeState State { get; }
        protected abstract double Pressure { get; }
        protected abstract bool IsUnderflow { get; }
        protected abstract bool IsOverflow { get; }
        protected abstract TripInterval TripInterval { get; }

        #endregion
    }
}
