/*
 * Adapts a piezo stage object of the generic type to IPiezoStage. Each interface member is an
 * explicit implementation that calls the protected abstract member of the same name through
 * COMUtils.Try. Each call passes PiezoStageException as the exception type and a callback that
 * calls OverrideCOMMessage with that member's name. Derived classes supply the device behaviour by
 * overriding the abstract members, using the stored platform, instrument and wrapped object. The
 * dispose stack is handed to DisposableObjectBase.
 */
namespace TemApp.OneOmp.Base
{
    using Rendario.Applications.Common.Omp.Interface;
    using Rendario.Applications.Common.Omp.Interface.Types;
    using Rendario.SharedObjects;
    using JetBrains.Annotations;
    using TemApp.Core.Utilities.Dispose;
    using TemApp.Core.Utilities.Extensions;
    using TemApp.Core.Utilities.Interfaces;
    using TemApp.OneOmp.Interfaces;
    using TemApp.OneOmp.IOM4;

    public abstract class PiezoStageBase<TIOMIPiezoStage> : DisposableObjectBase, IPiezoStage where TIOMIPiezoStage : class
    {
        protected IPlatformAccess PlatformAccess { get; }

        protected IInstrument Instrument { get; }

        protected TIOMIPiezoStage IOMPiezoStage { get; }

        protected PiezoStageBase([NotNull] IDisposeStack disposeStack, [NotNull] IPlatformAccess platformAccess, [NotNull] IInstrument instrument, [NotNull] TIOMIPiezoStage iomPiezoStage)
            : base(disposeStack)
        {
            // Each argument passes through ThrowWhenNull with its own parameter name, in parameter
            // order, and its result is what gets stored. The properties are get-only, so this is
            // the only place they are assigned.
            PlatformAccess = platformAccess.ThrowWhenNull(nameof(platformAccess));
            Instrument = instrument.ThrowWhenNull(nameof(instrument));
            IOMPiezoStage = iomPiezoStage.ThrowWhenNull(nameof(iomPiezoStage));
        }

        #region IPiezoStage Members

        /// <summary>
        /// Inside an explicit implementation, a simple name such as Position binds to the protected
        /// abstract member, not to the interface member, so the lambda reaches the derived override
        /// instead of recursing. nameof yields the same text, here "Position", for the message
        /// callback.
        /// </summary>
        StagePosition IPiezoStage.Position => COMUtils.Try(() => Position, typeof(PiezoStageException), x => x.OverrideCOMMessage(nameof(Position)));

        StageVelocity IPiezoStage.JogVelocity => COMUtils.Try(() => JogVelocity, typeof(PiezoStageException), x => x.OverrideCOMMessage(nameof(JogVelocity)));

        bool IPiezoStage.IsEnabled => COMUtils.Try(() => IsEnabled, typeof(PiezoStageException), x => x.OverrideCOMMessage(nameof(IsEnabled)));

        /// <summary>
        /// Enable takes no arguments and returns nothing, so it is passed as a method group.
        /// Members with parameters wrap the call in a lambda that captures those parameters.
        /// </summary>
        void IPiezoStage.Enable() => COMUtils.Try(Enable, typeof(PiezoStageException), x => x.OverrideCOMMessage(nameof(Enable)));

        void IPiezoStage.Disable() => COMUtils.Try(Disable, typeof(PiezoStageException), x => x.OverrideCOMMessage(nameof(Disable)));

        void IPiezoStage.GetPositionRange(out StagePosition min, out StagePosition max)
        {
            // Out parameters cannot be used inside a lambda. For that reason the abstract method
            // returns a tuple that COMUtils.Try can hand back, and the two parts are copied into
            // min and max after the call.
            var (minValue, maxValue) = COMUtils.Try(GetPositionRange, typeof(PiezoStageException), x => x.OverrideCOMMessage(nameof(GetPositionRange)));
            min = minValue;
            max = maxValue;
        }

        void IPiezoStage.ResetPosition(StageAxisMask resetMask, StagePosition resetPosition, StageVelocity jogVelocity) => COMUtils.Try(() => ResetPosition(resetMask, resetPosition, jogVelocity), typeof(PiezoStageException), x => x.OverrideCOMMessage(nameof(ResetPosition)));

        void IPiezoStage.StartGotoRel(StageAxisMask movementMask, StagePosition targetDisplacement, StageVelocity maxVelocity) => COMUtils.Try(() => StartGotoRel(movementMask, targetDisplacement, maxVelocity), typeof(PiezoStageException), x => x.OverrideCOMMessage(nameof(StartGotoRel)));

        void IPiezoStage.StartGotoAbs(StageAxisMask movementMask, StagePosition targetPosition, StageVelocity maxVelocity) => COMUtils.Try(() => StartGotoAbs(movementMask, targetPosition, maxVelocity), typeof(PiezoStageException), x => x.OverrideCOMMessage(nameof(StartGotoAbs)));

        void IPiezoStage.StartJog(StageAxisMask movementMask, StageVelocity targetVelocity) => COMUtils.Try(() => StartJog(movementMask, targetVelocity), typeof(PiezoStageException), x => x.OverrideCOMMessage(nameof(StartJog)));

        void IPiezoStage.Stop(StageAxisMask stopMask) => COMUtils.Try(() => Stop(stopMask), typeof(PiezoStageException), x => x.OverrideCOMMessage(nameof(Stop)));

        void IPiezoStage.WaitMoveCompleted(StageAxisMask movementMask, double timeOut) => COMUtils.Try(() => WaitMoveCompleted(movementMask, timeOut), typeof(PiezoStageException), x => x.OverrideCOMMessage(nameof(WaitMoveCompleted)));
        #endregion IPiezoStage members

        protected abstract bool IsEnabled { get; }

        protected abstract StagePosition Position { get; }

        protected abstract StageVelocity JogVelocity { get; }

        protected abstract void Enable();

        protected abstract void Disable();

        protected abstract (StagePosition Min, StagePosition Max) GetPositionRange();

        protected abstract void ResetPosition(StageAxisMask resetMask, StagePosition resetPosition, StageVelocity jogVelocity);

        protected abstract void StartGotoRel(StageAxisMask movementMask, StagePosition targetDisplacement, StageVelocity maxVelocity);

        protected abstract void StartGotoAbs(StageAxisMask movementMask, StagePosition targetPosition, StageVelocity maxVelocity);

        protected abstract void StartJog(StageAxisMask movementMask, StageVelocity targetVelocity);

        protected abstract void Stop(StageAxisMask stopMask);

        protected abstract void WaitMoveCompleted(StageAxisMask movementMask, double timeOut);
    }
}
