/*
 * Stands in for a stage without camera-based holder presence detection. IsAvailable is false and
 * both detection calls throw StageException, so only IsAvailable can be read without an exception.
 */
using Rendario.Applications.Common.Omp.Interface;
using System;

namespace TemApp.OneOmp.IOM4.Pillar
{
   public class UnAvailableSpecimenHolderPresenceDetection : ISpecimenHolderPresenceDetection
   {
      #region constructors

      private UnAvailableSpecimenHolderPresenceDetection()
      {
      }

      #endregion
      #region properties

      /// <summary>
      /// Single shared instance; the constructor is private.
      /// </summary>
      public static ISpecimenHolderPresenceDetection Instance { get; } = new UnAvailableSpecimenHolderPresenceDetection();

      #endregion

      #region ISpecimenHolderPresenceDetection Members

      public event EventHandler<Rendario.EventArgs<SpecimenHolderDetectionResult>> DetectionResult;

      public bool IsAvailable => false;

      public void StartDetection()
      {
         throw new StageException(SpecimenHolderPresenceDetectionNotAvailableMessage);
      }

      public SpecimenHolderDetectionResult WaitForDetectionResult()
      {
         throw new StageException(SpecimenHolderPresenceDetectionNotAvailableMessage);
      }

      #endregion

      #region IomProvider Members

      /// <summary>
      /// The only code here that raises DetectionResult. It is protected virtual, so only a derived
      /// class can call it.
      /// </summary>
      protected virtual void OnDetectionResult(Rendario.EventArgs<SpecimenHolderDetectionResult> e)
      {
         DetectionResult?.Invoke(this, e);
      }

      #endregion

      private const string SpecimenHolderPresenceDetectionNotAvailableMessage = "Specimen holder detection by means of a camera which scans the data matrix is not present.";
   }
}
