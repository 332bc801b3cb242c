/*
 * Exposes two scanning strategies as bindable properties, each chosen from a fixed list of Grid
 * and Centroid: one for the current mineralogy tile set and one for its non-target particles. Both
 * read from and write straight into the CurrentMineralogyTileSetParameters held by the base view
 * model. When that object, or the non-target particle parameters, is absent, reads fall back to
 * Grid. UpdateUI re-raises the change notifications so bindings reread the values once new
 * parameters are in place.
 */
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.Common;
using System.Collections.Generic;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.AcquisitionMode
{
   public class AcquisitionModeViewModel : BaseAcquisitonParameterViewModel
   {
      /// <summary>
      /// A new list is built on every read, always holding Grid then Centroid.
      /// </summary>
      public List<ScanningStrategy> AvailableAcquisitionModes => new List<ScanningStrategy>
      {
         ScanningStrategy.Grid,
         ScanningStrategy.Centroid
      };

      public ScanningStrategy AcquisitionMode
      {
         get
         {
            return CurrentMineralogyTileSetParameters == null ? ScanningStrategy.Grid : CurrentMineralogyTileSetParameters.ProcessingParameters.ScanningStrategy;
         }
         // With no parameters loaded the value is dropped and no notification is raised, so the
         // view keeps showing the Grid fallback.
         set
         {
            if (CurrentMineralogyTileSetParameters != null)
            {
              CurrentMineralogyTileSetParameters.ProcessingParameters.ScanningStrategy = value;
               OnPropertyChanged(nameof(AcquisitionMode));
            }
         }
      }

      public ScanningStrategy AcquisitionModeNonTarget
      {
         get => CurrentMineralogyTileSetParameters?.ProcessingParameters.BSESearchParameters.NonTargetParticleParameters?.ScanningStrategy ?? ScanningStrategy.Grid;
         // Written only when both the parameters and their non-target particle parameters exist;
         // otherwise the assignment is silently ignored.
         set
         {
            if (CurrentMineralogyTileSetParameters != null)
            {
              var nonTargetParameters = CurrentMineralogyTileSetParameters.ProcessingParameters.BSESearchParameters.NonTargetParticleParameters;
              if (nonTargetParameters != null)
              {

                nonTargetParameters.ScanningStrategy = value;
                OnPropertyChanged(nameof(AcquisitionModeNonTarget));

              }
            }
         }
      }

      public override void UpdateUI()
      {
         OnPropertyChanged(nameof(AcquisitionMode));
         OnPropertyChanged(nameof(AcquisitionModeNonTarget));
         OnPropertyChanged(nameof(TwoSettingsMode));

      }

      protected override void Validate(string propertyName)
      {
      }
   }
}
