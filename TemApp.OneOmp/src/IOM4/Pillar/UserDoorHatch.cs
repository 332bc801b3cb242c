/*
 * Adapts a COM user door hatch to UserDoorHatchBase. Open and close calls and the State and
 * IsControlAllowed reads are forwarded to the COM object, with hatch states converted to the OMP
 * enum. The constructor takes the COM object's event interface and relays its two events through
 * the base's raise methods. Those subscriptions are undone when DisposeStack is disposed.
 */
using TemApp.Core.Utilities;
using TemApp.Core.Utilities.Events;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.OneOmp.Interfaces;
using IomUserDoorHatchRCW;
using TemApp.Core.Utilities.Extensions;
using System.Diagnostics.CodeAnalysis;
using Rendario.Applications.Common.Omp.Interface;
using IUserDoorHatch = IomUserDoorHatchRCW.IUserDoorHatch;

namespace TemApp.OneOmp.IOM4.Pillar
{
   [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Don't worry about it for now.")]
   public class UserDoorHatch : UserDoorHatchBase<IUserDoorHatch>
   {
      #region constructors

      public UserDoorHatch(IDisposeStack disposeStack, IPlatformAccess platformAccess, IUserDoorHatch iomUserDoorHatch)
         : base(disposeStack, platformAccess, iomUserDoorHatch)
      {
         // ThrowWhenNull makes construction fail at once when the COM object does not expose the
         // event interface, rather than at the first subscription.
         IOMUserDoorHatchEvents = iomUserDoorHatch.As<IUserDoorHatchEvents_Event>().ThrowWhenNull("IOMIUserDoorHatchEvents");

         SubscribeToEvents();
      }
      #endregion
      #region properties
      #region IOM properties

      private IUserDoorHatchEvents_Event IOMUserDoorHatchEvents { get; }

      #endregion
      #endregion

      #region IomProvider members

      private void SubscribeToEvents()
      {
         // Each Associate pairs an add with its remove, so disposing the stack detaches the
         // handler.
         DisposeStack.Push(
         IOMUserDoorHatchEvents.Associate(
            x => x.OnDoorHatchStateChanged += OnStateChanged,
            x => x.OnDoorHatchStateChanged -= OnStateChanged)
         );
         DisposeStack.Push(
         IOMUserDoorHatchEvents.Associate(
            x => x.OnIsControlAllowedChanged += OnIsControlAllowedChanged,
            x => x.OnIsControlAllowedChanged -= OnIsControlAllowedChanged)
         );
      }

      private void OnStateChanged(enHatchState state)
      {
         // Uses the same conversion as State, so the event and the property report matching
         // values.
         RaiseStateChanged(state.ToOmpUserDoorHatchState());
      }

      private void OnIsControlAllowedChanged(bool isControlAllowed)
      {
         RaiseIsControlAllowedChanged(isControlAllowed);
      }

      #endregion
      #region IUserDoorHatch methods

      protected override void StartOpen()
      {
         // IOMIUserDoorHatch is the COM object held by the base class; each operation is forwarded
         // to it unchanged.
         IOMIUserDoorHatch.StartOpen();
      }

      protected override void WaitForOpened()
      {
         IOMIUserDoorHatch.WaitForOpened();
      }

      protected override void StartClose()
      {
         IOMIUserDoorHatch.StartClose();
      }

      protected override void WaitForClosed()
      {
         IOMIUserDoorHatch.WaitForClosed();
      }

      #endregion

      #region IUserDoorHatch properties

      protected override Rendario.Applications.Common.Omp.Interface.UserDoorHatchState State
      {
         get
         {
            return IOMIUserDoorHatch.State.ToOmpUserDoorHatchState();
         }
      }

      protected override bool IsControlAllowed
      {
         get
         {
            return IOMIUserDoorHatch.IsControlAllowed;
         }
      }

      #endregion
   }
}
