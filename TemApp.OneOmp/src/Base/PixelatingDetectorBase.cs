/*
 * Exposes a detector object of the generic type as IPixelatingDetector, including the identifying
 * members of IDetector. Each explicit interface member forwards to a protected abstract member of
 * the same name through COMUtils.Try, with PixelatingDetectorException as the exception type and a
 * callback that calls OverrideCOMMessage with the member name. Unlike the stage and optics
 * adapters, it derives from CacheableModel and keeps only the wrapped object, with no platform or
 * instrument reference.
 */
namespace TemApp.OneOmp.Base
{
    using Rendario.Applications.Common.Omp.Interface;
    using JetBrains.Annotations;
    using System;
    using TemApp.Core.Utilities.Extensions;
    using TemApp.Core.Utilities.Interfaces;
    using TemApp.Core.Utilities.Models;
    using TemApp.OneOmp.IOM4;

    public abstract class PixelatingDetectorBase<TIOMIScanSynchronizable> : CacheableModel, IPixelatingDetector where TIOMIScanSynchronizable : class
    {
        protected TIOMIScanSynchronizable IOMScanSynchronizable { get; }

        protected PixelatingDetectorBase([NotNull] IDisposeStack disposeStack, [NotNull] TIOMIScanSynchronizable iomScanSynchronizable)
            : base(disposeStack)
        {
            // The wrapped object passes through ThrowWhenNull with its parameter name, and this
            // get-only property is assigned only here. The dispose stack goes to CacheableModel.
            IOMScanSynchronizable = iomScanSynchronizable.ThrowWhenNull(nameof(iomScanSynchronizable));
        }

        #region IPixelatingDetector Members

        /// <summary>
        /// Id, Type, Name and CommercialName are implemented against IDetector. A caller holding
        /// either interface therefore reaches the same protected overrides.
        /// </summary>
        Detector IDetector.Id => COMUtils.Try(() => Id, typeof(PixelatingDetectorException), x => x.OverrideCOMMessage(nameof(Id)));

        DetectorType IDetector.Type => COMUtils.Try(() => Type, typeof(PixelatingDetectorException), x => x.OverrideCOMMessage(nameof(Type)));

        string IDetector.Name => COMUtils.Try(() => Name, typeof(PixelatingDetectorException), x => x.OverrideCOMMessage(nameof(Name)));

        string IDetector.CommercialName => COMUtils.Try(() => CommercialName, typeof(PixelatingDetectorException), x => x.OverrideCOMMessage(nameof(CommercialName)));

        bool IPixelatingDetector.Operational => COMUtils.Try(() => Operational, typeof(PixelatingDetectorException), x => x.OverrideCOMMessage(nameof(Operational)));

        string IPixelatingDetector.NotOperationalReason => COMUtils.Try(() => NotOperationalReason, typeof(PixelatingDetectorException), x => x.OverrideCOMMessage(nameof(NotOperationalReason)));

        void IPixelatingDetector.Enable() => COMUtils.Try(Enable, typeof(PixelatingDetectorException), x => x.OverrideCOMMessage(nameof(Enable)));

        void IPixelatingDetector.Disable() => COMUtils.Try(Disable, typeof(PixelatingDetectorException), x => x.OverrideCOMMessage(nameof(Disable)));

        /// <summary>
        /// The context object comes from the derived override, and this class keeps no reference to
        /// it.
        /// </summary>
        IScanningDetectorContext IPixelatingDetector.CreateContext() => COMUtils.Try(CreateContext, typeof(PixelatingDetectorException), x => x.OverrideCOMMessage(nameof(CreateContext)));
        #endregion IPixelatingDetector members

        protected abstract Detector Id { get; }

        protected abstract DetectorType Type { get; }

        protected abstract string Name { get; }

        protected abstract string CommercialName { get; }

        protected abstract bool Operational { get; }

        protected abstract string NotOperationalReason { get; }

        protected abstract void Enable();

        protected abstract void Disable();

        protected abstract IScanningDetectorContext CreateContext();
    }
}
