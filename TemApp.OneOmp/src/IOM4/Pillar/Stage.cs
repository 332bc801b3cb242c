/*
 * Adapts a COM stage to StageBase. It converts state and position on each read, moves axes between
 * waits for stage readiness, and caches axis limits per mask until the stage reports Disabled.
 * Jogging and alpha-wobbler calls are forwarded unchanged. The constructor must run
 * InitializeKeepAwayDistance before KeepAwayDistance is read, and must build IOMStageEvents before
 * SubscribeToEvents. COM position events are attached only while PositionChanged has handlers,
 * tracked by a flag under a lock.
 */
using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities;
using TemApp.Core.Utilities.Events;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.OneOmp.Interfaces;
using IomStageRCW;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using TemApp.Core.Utilities.Extensions;
using Rendario.Applications.Common.Types;
using Rendario.SharedObjects;
using StagePosition = Rendario.SharedObjects.StagePosition;
using IStage = IomStageRCW.IStage;
using IPiezoStage = Rendario.Applications.Common.Omp.Interface.IPiezoStage;

namespace TemApp.OneOmp.IOM4.Pillar
{
   [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "About to be refactored.")]
   public partial class Stage : StageBase<IStage>
   {
      #region fields

      private bool _positionChangedEventSubscribed;

      #endregion
      #region constructors

      public Stage(IDisposeStack disposeStack, IInstrument instrument, IPlatformAccess platformAccess, IStage iomStage)
         : base(disposeStack, instrument, platformAccess, iomStage)
      {
         // Runs first so the cached KeepAwayDistance holds a configured or default value; without
         // it, reading that property throws.
         InitializeKeepAwayDistance(platformAccess.ConfigHelper);

         IOMStageEvents = new CustomIOMStageEventsProvider(DisposeStack, iomStage);
         _positionChangedEventSubscribed = false;

         SubscribeToEvents();
      }

      #endregion
      #region properties
      #region IOM properties

      /// <summary>
      /// One events object is shared by the state subscription, the position attachment and both
      /// specimen-holder loading variants.
      /// </summary>
      private IStageEvents_Event IOMStageEvents { get; }

      #endregion

      #region StageBase overrides

      /// <summary>
      /// Read from the COM stage and converted on each access; nothing is cached.
      /// </summary>
      protected override StageState State => IOMStage.State.ToOmpStageState();

      protected override StagePosition Position => IOMStage.Position.ToOmpStagePosition();

      protected override double MeasurementReadoutInterval => 0;

      /// <summary>
      /// The factory only throws, so the value must already be stored under this name by
      /// InitializeKeepAwayDistance, which the constructor calls.
      /// </summary>
      protected override double KeepAwayDistance
         => CacheProperty<double>(() => { throw new InvalidOperationException($"You need to call {nameof(InitializeKeepAwayDistance)}()"); });

      protected override double StageFov => Constants.DefaultStageFieldOfView;

      protected override IPiezoStage PiezoStage
         => CacheProperty(() =>
         {
            // The instrument configuration decides support; when a piezo is present, its COM
            // object is wrapped once and the wrapper reused.
            if (Instrument.Configuration.CompuStagePiezoConfiguration == CompuStagePiezoConfiguration.NotPresent)
            {
               throw new StageException("Piezo stage not supported in the installed instrument configuration.");
            }

            return new PiezoStage(DisposeStack, PlatformAccess, Instrument, IOMStage.PiezoStage);
         });

      protected override ISpecimenHolderLoading SpecimenHolderLoading
         => CacheProperty<ISpecimenHolderLoading>(() =>
         {
            // A null result means the COM stage lacks ISpecimenHolderExchange and selects manual
            // loading below; the choice is made once and cached.
            var automatedSpecimenHolderExchange = IOMStage.As<ISpecimenHolderExchange>();
            if (automatedSpecimenHolderExchange != null)
            {
               return new AutomatedSpecimenHolderLoading(DisposeStack, PlatformAccess, Instrument, IOMStage, IOMStageEvents, automatedSpecimenHolderExchange);
            }

            return new ManualSpecimenHolderLoading(DisposeStack, PlatformAccess, Instrument, IOMStage, IOMStageEvents);
         });

      /// <summary>
      /// Keyed by the axis mask passed to GetAxesLimits. Access is locked on the dictionary itself,
      /// and it is cleared in OnStateChanged when the stage becomes disabled.
      /// </summary>
      private Dictionary<StageAxisMask, RangeData<double>> CachedAxesLimits { get; } = new Dictionary<StageAxisMask, RangeData<double>>();

      #endregion
      #endregion

      #region StageBase overrides

      protected override StagePosition MeasurePosition()
      {
         return IOMStage.MeasurePosition().ToOmpStagePosition();
      }

      protected override RangeData<double> GetAxesLimits(StageAxisMask axisMask)
      {
         // The Beta axis is accepted only when the selected holder reports the Beta axis type.
         // This check runs before the cache lookup on every call.
         if (axisMask == StageAxisMask.B && IOMStage.SelectedSpecimenHolder.AxisType != enHolderAxisType.enHolderAxisTypeBeta)
         {
            throw new ArgumentException("No motorized Beta axis present.");
         }

         // The lock makes the lookup, COM read and insert one step, so two callers cannot both add
         // the same key, which Add would reject.
         lock (CachedAxesLimits)
         {
            if (CachedAxesLimits.TryGetValue(axisMask, out RangeData<double> cachedLimits))
            {
               return cachedLimits;
            }

            enStageAxis iomAxis = axisMask.ToIomStageAxis();
            double min, max;
            IOMStage.get_AxisParams(iomAxis).GetPositionMinMax(out min, out max);

            var rangeData = new RangeData<double>(min, max);
            CachedAxesLimits.Add(axisMask, rangeData);

            return rangeData;
         }
      }

      protected override void Enable()
      {
         // Enable is sent only from Disabled; in any other state the call does nothing.
         if (State == StageState.Disabled)
         {
            IOMStage.Enable();
         }
      }

      protected override void Disable()
      {
         IOMStage.Disable();
      }

      /// <summary>
      /// Relative targets are made absolute by adding one reading of the current position axis by
      /// axis. For example, a relative X of 1e-6 at a current X of 5e-6 gives 6e-6. Move and
      /// SafeMove release the returned disposable with using after the move.
      /// </summary>
      private IDisposable<IomStageRCW.StagePosition> ConvertPosition(StagePosition position, bool isRelative)
      {
         var iomStagePosition = position.ToIomStagePosition();
         if (isRelative)
         {
            var currentPosition = IOMStage.Position.ToOmpStagePosition();

            iomStagePosition.Object.x += currentPosition.X;
            iomStagePosition.Object.y += currentPosition.Y;
            iomStagePosition.Object.z += currentPosition.Z;
            iomStagePosition.Object.a += currentPosition.A;
            iomStagePosition.Object.b += currentPosition.B;
         }

         return iomStagePosition;
      }

      protected override void Move(StagePosition newPos, bool isRelative, StageAxisMask movementMask)
      {
         using (var iomStagePosition = ConvertPosition(newPos, isRelative))
         {
            MoveWhenReady(iomStagePosition.Object, movementMask);
         }
      }

      protected override void SafeMove(StagePosition newPos, bool isRelative, StageAxisMask movementMask)
      {
         using (var iomStagePosition = ConvertPosition(newPos, isRelative))
         {
            SafeMoveWhenReady(iomStagePosition.Object, movementMask);
         }
      }

      protected override void Move(StagePosition newPos, StageAxisMask movementMask, double speed)
      {
         // speed must lie in (0, 1]. Zero and negative values are rejected here, and values above
         // 1 just below.
         if (speed <= 0)
         {
            throw new ArgumentException($"{nameof(Move)} with speed <= 0 not allowed.", nameof(speed));
         }

         if (speed > 1)
         {
            throw new ArgumentException($"{nameof(Move)} with speed > 1 not allowed.", nameof(speed));
         }

         // Axes move one at a time in the order B, A, Z, Y, X, each with a full MoveWhenReady. For
         // example, a mask of X and Z moves Z, then X, and raises MoveFinished twice.
         using (var iomPosition = newPos.ToIomStagePosition())
         {
            if ((movementMask & StageAxisMask.B) == StageAxisMask.B)
            {
               MoveWhenReady(enStageAxis.enStageAxisB, iomPosition.Object, speed);
            }
            if ((movementMask & StageAxisMask.A) == StageAxisMask.A)
            {
               MoveWhenReady(enStageAxis.enStageAxisA, iomPosition.Object, speed);
            }
            if ((movementMask & StageAxisMask.Z) == StageAxisMask.Z)
            {
               MoveWhenReady(enStageAxis.enStageAxisZ, iomPosition.Object, speed);
            }
            if ((movementMask & StageAxisMask.Y) == StageAxisMask.Y)
            {
               MoveWhenReady(enStageAxis.enStageAxisY, iomPosition.Object, speed);
            }
            if ((movementMask & StageAxisMask.X) == StageAxisMask.X)
            {
               MoveWhenReady(enStageAxis.enStageAxisX, iomPosition.Object, speed);
            }
         }
      }

      protected override void StartJogging(StageAxisMask axisToJog, double speed)
      {
         IOMStage.StartJoggingAxis(axisToJog.ToIomStageAxis(), speed);
      }

      protected override void StopJogging(StageAxisMask axisThatIsJogging)
      {
         IOMStage.StopJoggingAxis(axisThatIsJogging.ToIomStageAxis());
      }

      protected override void StartAlphaWobbler(double amplitude)
      {
         IOMStage.StartAlphaWobbler(amplitude);
      }

      protected override void StopAlphaWobbler()
      {
         IOMStage.StopAlphaWobbler();
      }

      #endregion
      #region methods

      /// <summary>
      /// Waits before sending so the command is not issued while the stage is busy. Waits again
      /// afterwards so MoveFinished, stamped with the current time, is raised only once the stage
      /// is ready.
      /// </summary>
      protected virtual void MoveWhenReady(IomStageRCW.StagePosition stagePosition, StageAxisMask movementMask)
      {
         WaitForStageReady();

         IOMStage.Move(stagePosition, (int)movementMask);

         WaitForStageReady();
         RaiseMoveFinished(DateTime.Now);
      }

      /// <summary>
      /// Same wait, move and notify sequence as above, but for one axis at the given speed.
      /// </summary>
      protected virtual void MoveWhenReady(enStageAxis stageAxis, IomStageRCW.StagePosition stagePosition, double speed)
      {
         WaitForStageReady();

         IOMStage.MoveWithSpeed(stagePosition, stageAxis, speed);

         WaitForStageReady();
         RaiseMoveFinished(DateTime.Now);
      }

      protected virtual void SafeMoveWhenReady(IomStageRCW.StagePosition stagePosition, StageAxisMask movementMask)
      {
         WaitForStageReady();

         IOMStage.SafeMove(stagePosition, (int)movementMask);

         WaitForStageReady();
         RaiseMoveFinished(DateTime.Now);
      }

      private void InitializeKeepAwayDistance(IConfigHelper configHelper)
      {
         // Any earlier value is dropped first, so a repeated call stores a fresh one.
         InvalidateCacheProperty(nameof(KeepAwayDistance));

         var keepAwayDistance = configHelper.GetDoubleFromAppSettings(Constants.AppSettingsKeepAwayDistanceConfigKey);
         if (!keepAwayDistance.HasValue)
         {
            // CacheProperty here both stores the default under the KeepAwayDistance name and
            // supplies the value that is logged.
            Log.Developer2.Information("No keep away distance found in configuration. Using default value {0:G5}", CacheProperty(() => Constants.DefaultKeepAwayDistance, nameof(KeepAwayDistance)));
            return;
         }

         // Only values from 2e-5 to 2e-4 inclusive are kept. For example, 1e-4 is cached as given,
         // while 5e-4 or 1e-5 falls through to the default.
         if (keepAwayDistance >= 2e-5 && keepAwayDistance <= 2e-4)
         {
            Log.Developer2.Information("Keep away distance taken from configuration: {0:G5}", CacheProperty(() => keepAwayDistance.Value, nameof(KeepAwayDistance)));
            return;
         }

         CacheProperty(() => Constants.DefaultKeepAwayDistance, nameof(KeepAwayDistance));
         Log.Developer2.Information("Keep away distance from configuration ({0:G5}) is outside limits. Using default value {1:G5}", keepAwayDistance, CacheProperty(() => Constants.DefaultKeepAwayDistance, nameof(KeepAwayDistance)));
      }

      private void SubscribeToEvents()
      {
         // Associate pairs each add with its remove, and pushing the result on DisposeStack ties
         // unsubscribing to the stack's disposal.
         DisposeStack.Push(
            PositionChanged.Associate(
               x => x.HandlersCountChanged += OnPositionChangedHandlersCountChanged,
               x => x.HandlersCountChanged -= OnPositionChangedHandlersCountChanged)
         );
         DisposeStack.Push(
            IOMStageEvents.Associate(
               x => x.StateChanged += OnStateChanged,
               x => x.StateChanged -= OnStateChanged
            )
         );
      }

      private void OnStateChanged(enStageState state)
      {
         // Limits are dropped on Disabled, so the next GetAxesLimits call reads them again from
         // the COM stage.
         if (state == enStageState.enStageStateDisabled)
         {
            lock (CachedAxesLimits)
            {
               CachedAxesLimits.Clear();
            }
         }
         RaiseStateChanged(state.ToOmpStageState());
      }

      /// <summary>
      /// The server's position events are listened to only while someone listens here: attached
      /// with the first handler and detached with the last.
      /// </summary>
      private void OnPositionChangedHandlersCountChanged(int count)
      {
         // Locking on PositionChanged keeps the flag and the COM subscription in step when handler
         // counts change on several threads.
         lock (PositionChanged)
         {
            if (count > 0 && !isAttachedToPositionChanged)
            {
               IOMStageEvents.PositionChanged += OnPositionChanged;
               isAttachedToPositionChanged = true;
            }
            else if (count == 0 && isAttachedToPositionChanged)
            {
               IOMStageEvents.PositionChanged -= OnPositionChanged;
               isAttachedToPositionChanged = false;
            }
         }
      }

      /// <summary>
      /// True while OnPositionChanged is attached to the COM position events; it is read and
      /// written only under the lock on PositionChanged.
      /// </summary>
      private bool isAttachedToPositionChanged;

      private void OnPositionChanged(IomStageRCW.StagePosition position)
      {
         RaisePositionChanged(position.ToOmpStagePosition());
      }

      #endregion
   }
}
