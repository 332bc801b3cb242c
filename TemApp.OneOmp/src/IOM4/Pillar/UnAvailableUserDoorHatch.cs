/*
 * Stands in for an instrument without an automated door. IsAvailable is false, and every
 * operation, State and IsControlAllowed throw UserDoorHatchException. Both events are raised only
 * through protected methods that nothing in this class calls.
 */
using Rendario.Applications.Common.Omp.Interface;
using System;

namespace TemApp.OneOmp.IOM4.Pillar
{
   public class UnAvailableUserDoorHatch : IUserDoorHatch
   {
      #region constructors
      private UnAvailableUserDoorHatch()
      {
      }
      #endregion
      #region properties

      /// <summary>
      /// Single shared instance; the private constructor prevents any other.
      /// </summary>
      public static IUserDoorHatch Instance { get; } = new UnAvailableUserDoorHatch();

      #endregion

      #region IUserDoorHatch Members

      public event EventHandler<Rendario.EventArgs<UserDoorHatchState>> StateChanged;

      public event EventHandler<Rendario.EventArgs<bool>> IsControlAllowedChanged;

      public bool IsAvailable => false;

      public void StartOpen()
      {
         throw new UserDoorHatchException(UserDoorHatchNotAvailableMessage);
      }

      public void WaitForOpened()
      {
         throw new UserDoorHatchException(UserDoorHatchNotAvailableMessage);
      }

      public void StartClose()
      {
         throw new UserDoorHatchException(UserDoorHatchNotAvailableMessage);
      }

      public void WaitForClosed()
      {
         throw new UserDoorHatchException(UserDoorHatchNotAvailableMessage);
      }

      /// <summary>
      /// Even reading the state throws, so IsAvailable is the only member that can be read without
      /// an exception.
      /// </summary>
      public UserDoorHatchState State { get => throw new UserDoorHatchException(UserDoorHatchNotAvailableMessage); }

      public bool IsControlAllowed { get => throw new UserDoorHatchException(UserDoorHatchNotAvailableMessage); }

      #endregion

      #region methods

      /// <summary>
      /// With no subscribers the null-conditional invoke does nothing.
      /// </summary>
      protected virtual void OnStateChanged(Rendario.EventArgs<UserDoorHatchState> e)
      {
         StateChanged?.Invoke(this, e);
      }

      protected virtual void OnIsControlAllowedChanged(Rendario.EventArgs<bool> e)
      {
         IsControlAllowedChanged?.Invoke(this, e);
      }

      #endregion

      private const string UserDoorHatchNotAvailableMessage = "Automated door is not present.";
   }
}
