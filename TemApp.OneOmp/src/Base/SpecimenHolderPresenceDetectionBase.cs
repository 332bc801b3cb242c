/*
 * Base class for specimen-holder presence detection adapters that wrap a hardware object of type
 * TIOMISpecimenHolderPresenceDetection. Callers start detection through the interface and then
 * wait for a result. Both calls pass through COMUtils.Try with StageException and a message tagged
 * with the method name before reaching the abstract members a subclass implements. Subclasses
 * report results through RaiseDetectionResult, which reaches interface subscribers via the private
 * event.
 */
using Rendario.Applications.Common.Omp.Interface;
using System;
using TemApp.Core.Utilities.Dispose;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Extensions;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4;

namespace TemApp.OneOmp.Base
{
    public abstract class SpecimenHolderPresenceDetectionBase<TIOMISpecimenHolderPresenceDetection> : DisposableObjectBase, ISpecimenHolderPresenceDetection
        where TIOMISpecimenHolderPresenceDetection : class
    {
        /// <summary>
        /// The event is private so only this class can raise it; the explicit interface event below
        /// forwards add and remove to it.
        /// </summary>
        private event EventHandler<Rendario.EventArgs<SpecimenHolderDetectionResult>> DetectionResult;

        event EventHandler<Rendario.EventArgs<SpecimenHolderDetectionResult>> ISpecimenHolderPresenceDetection.DetectionResult
        {
            add => DetectionResult += value;
            remove => DetectionResult -= value;
        }

        /// <summary>
        /// Every subclass reports detection as available; no hardware query is made.
        /// </summary>
        bool ISpecimenHolderPresenceDetection.IsAvailable => true;

        protected IPlatformAccess PlatformAccess { get; }

        protected TIOMISpecimenHolderPresenceDetection IOMISpecimenHolderPresenceDetection { get; }

        protected SpecimenHolderPresenceDetectionBase(IDisposeStack disposeStack, IPlatformAccess platformAccess, TIOMISpecimenHolderPresenceDetection iomSpecimenHolderPresenceDetection)
            : base(disposeStack)
        {
            PlatformAccess = platformAccess;
            IOMISpecimenHolderPresenceDetection = iomSpecimenHolderPresenceDetection.ThrowWhenNull(nameof(iomSpecimenHolderPresenceDetection));
            IOMISpecimenHolderPresenceDetection.ThrowWhenNull(nameof(IOMISpecimenHolderPresenceDetection));
        }

        /// <summary>
        /// The event field is read inside the posted lambda, so the handlers called are the ones
        /// subscribed when the dispatcher runs it, not when this method is called.
        /// </summary>
        protected void RaiseDetectionResult(SpecimenHolderDetectionResult result)
        {
            PlatformAccess.EventDispatcher.Post(() =>
            {
                DetectionResult?.Invoke(this, new Rendario.EventArgs<SpecimenHolderDetectionResult>(result));
            });
        }

        void ISpecimenHolderPresenceDetection.StartDetection()
            => COMUtils.Try(StartDetection, typeof(StageException), message: x => ErrorCodes.OverrideCOMMessage(x, nameof(StartDetection)));

        SpecimenHolderDetectionResult ISpecimenHolderPresenceDetection.WaitForDetectionResult() => COMUtils.Try(WaitForDetectionResult, typeof(StageException), message: x => ErrorCodes.OverrideCOMMessage(x, nameof(WaitForDetectionResult)));

        protected abstract void StartDetection();
        protected abstract SpecimenHolderDetectionResult WaitForDetectionResult();
    }
}
