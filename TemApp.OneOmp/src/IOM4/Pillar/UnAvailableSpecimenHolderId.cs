/*
 * Stands in for a stage without holder ID readout: it reports not available, and the part and
 * serial number getters throw StageException.
 */
using Rendario.Applications.Common.Omp.Interface;
using System;

namespace TemApp.OneOmp.IOM4.Pillar
{
   public class UnAvailableSpecimenHolderId : ISpecimenHolderId
   {
      #region constructors
      private UnAvailableSpecimenHolderId()
      {
      }
      #endregion

      #region properties

      /// <summary>
      /// Single shared instance; the private constructor allows no other.
      /// </summary>
      public static ISpecimenHolderId Instance { get; } = new UnAvailableSpecimenHolderId();

      #endregion

      #region ISpecimenHolderId Members

      public bool IsAvailable => false;

      /// <summary>
      /// Nothing in this class raises it except OnDetectionResult, which only a derived class can
      /// call.
      /// </summary>
      public event EventHandler<Rendario.EventArgs<bool>> HolderIdAvailabilityChanged;

      public bool IsHolderIdAvailable => false;

      public string PartNumber => throw new StageException(SpecimenHolderIdNotAvailableMessage);

      public string SerialNumber => throw new StageException(SpecimenHolderIdNotAvailableMessage);
      #endregion
      #region IomProvider Members

      protected virtual void OnDetectionResult(Rendario.EventArgs<bool> e)
      {
         HolderIdAvailabilityChanged?.Invoke(this, e);
      }

      #endregion

      private const string SpecimenHolderIdNotAvailableMessage = "Readout of the specimen holder ID is not supported.";
   }
}
