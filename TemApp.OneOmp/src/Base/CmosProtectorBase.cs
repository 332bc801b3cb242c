using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4;

namespace TemApp.OneOmp.Base
{
    /// <summary>
    /// Base class of all <see cref="ICmosProtector"/> implementations.
    /// </summary>
    public abstract class CmosProtectorBase<TIOMICmosProtector> : DisposableObjectBase, ICmosProtector
    where TIOMICmosProtector : class
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        protected CmosProtectorBase(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, TIOMICmosProtector iomCmosProtector) : base(disposeStack)
        {
            // All three dependencies are required; a null argument throws before the object is
            // usable.
            PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
            Instrument = instrument.ThrowWhenNull(nameof(instrument));
            IOMCmosProtector = iomCmosProtector.ThrowWhenNull(nameof(iomCmosProtector));
        }

        /// <summary>
        /// Failures become OmpException, and the COM message is replaced through ErrorCodes using
        /// the method name so the error names GetState.
        /// </summary>
        CmosProtectorState ICmosProtector.GetState() => COMUtils.Try(GetState, typeof(OmpException), ex =>
            ErrorCodes.OverrideCOMMessage(ex, nameof(ICmosProtector.GetState)));

        protected abstract CmosProtectorState GetState();

        /// <summary>
        /// Gets the <see cref="IPlatformAccess"/>.
        /// </summary>
        protected IPlatformAccess PlatformAccess { get; }

        /// <summary>
        /// Gets the <see cref="IInstrument"/> instance.
        /// </summary>
        protected IInstrument Instrument { get; }

        /// <summary>
        /// Gets the <see cref="TIOMICmosProtector"/> instance.
        /// </summary>
        protected TIOMICmosProtector IOMCmosProtector { get; }
    }
}
