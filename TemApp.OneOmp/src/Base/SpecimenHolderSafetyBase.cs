/*
 * Base class for specimen-holder safety adapters that wrap a TIOMISpecimenHolderSafety object
 * together with the instrument and platform access. Each interface getter forwards to an abstract
 * property through COMUtils.Try, so the subclass re-evaluates every read and any failure message
 * is tagged with the property name. Subclasses push safety changes with RaiseSafetyChanged, which
 * is delivered through the platform event dispatcher to subscribers of the private event.
 */
using Rendario.Applications.Common.Omp.Interface;
using System;
using System.Collections.Generic;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Extensions;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4;

namespace TemApp.OneOmp.Base
{
    public abstract class SpecimenHolderSafetyBase<TIOMISpecimenHolderSafety> : DisposableObjectBase, ISpecimenHolderSafety
        where TIOMISpecimenHolderSafety : class
    {
        private event EventHandler<Rendario.EventArgs<bool>> SafetyChanged;

        event EventHandler<Rendario.EventArgs<bool>> ISpecimenHolderSafety.SafetyChanged
        {
            add => SafetyChanged += value;
            remove => SafetyChanged -= value;
        }

        /// <summary>
        /// None of these three getters caches a value; each interface read calls the subclass
        /// property again inside its own COMUtils.Try.
        /// </summary>
        bool ISpecimenHolderSafety.Available => COMUtils.Try(() => Available, typeof(StageException), message: x => ErrorCodes.OverrideCOMMessage(x, nameof(Available)));

        bool ISpecimenHolderSafety.IsSpecimenHolderExchangeSafe => COMUtils.Try(() => IsSpecimenHolderExchangeSafe, typeof(StageException), message: x => ErrorCodes.OverrideCOMMessage(x, nameof(IsSpecimenHolderExchangeSafe)));

        IList<SpecimenHolderSafetyWarning> ISpecimenHolderSafety.ExchangeWarnings => COMUtils.Try(() => ExchangeWarnings, typeof(StageException), message: x => ErrorCodes.OverrideCOMMessage(x, nameof(ExchangeWarnings)));

        protected IPlatformAccess PlatformAccess { get; }

        protected IInstrument Instrument { get; }

        protected TIOMISpecimenHolderSafety IOMISpecimenHolderSafety { get; }

        protected abstract bool Available { get; }

        protected abstract bool IsSpecimenHolderExchangeSafe { get; }

        protected abstract IList<SpecimenHolderSafetyWarning> ExchangeWarnings { get; }

        /// <summary>
        /// All three dependencies are null-checked here, so subclasses can rely on them being
        /// non-null.
        /// </summary>
        protected SpecimenHolderSafetyBase(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, TIOMISpecimenHolderSafety iomSpecimenHolderSafety)
            : base(disposeStack)
        {
            PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
            Instrument = instrument.ThrowWhenNull(nameof(instrument));
            IOMISpecimenHolderSafety = iomSpecimenHolderSafety.ThrowWhenNull(nameof(iomSpecimenHolderSafety));
        }

        /// <summary>
        /// The flag is captured into the posted lambda, so handlers receive the value passed here
        /// even if this method is called again before the dispatcher runs the first post.
        /// </summary>
        protected void RaiseSafetyChanged(bool activeWarnings)
        {
            PlatformAccess.EventDispatcher.Post(() =>
            {
                SafetyChanged?.Invoke(this, new Rendario.EventArgs<bool>(activeWarnings));
            });
        }
    }
}
