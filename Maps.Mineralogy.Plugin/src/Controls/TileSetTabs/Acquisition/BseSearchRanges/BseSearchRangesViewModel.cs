/*
 * Keeps a list of histogram slider view models in step with the BSE search ranges held in the
 * shared tile set parameters, and lets the user add or delete ranges. Edits flow both ways. Slider
 * moves write thresholds back into the matching model range. Adds and deletes go to the model
 * first and return through its SearchRangeCollectionChanged event, which inserts or drops the
 * matching slider view model. SubscribeToEvents builds the list and starts listening once
 * parameters are attached, and UnhookFromEvents stops listening. New ranges are centred on an
 * expected BSE value from a theoretical curve that the constructor fits once to the database
 * calibration references.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Common.TileSetParameters;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;
using Maps.Mineralogy.Plugin.Controls.AddBseSearchRange;
using Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.Common;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.Interfaces.Services.DialogService;
using Nano.Math;
using System.Collections.ObjectModel;
using Maps.Plugins.ViewModels;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Database;
using Rendario.Types;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.BseSearchRanges
{
   public class BseSearchRangesViewModel : BaseAcquisitonParameterViewModel
   {
      private readonly IDialogService dialogService;
      private readonly IBseCalibrationMineralChoiceService bseCalibrationMineralChoiceService;
      private readonly ITheoreticalBseCurve theoreticalBseCurve;
      private readonly List<BseCalibrationReference> bseCalibrationReferences;
      /// <summary>
      /// One empty 16-bit histogram, shared by every range view model this class creates.
      /// </summary>
      private IHistogram histogram16Bit;
      /// <summary>
      /// Set just before a range is added from the dialog and cleared after the next collection
      /// change, so only a range the user just added is opened for editing.
      /// </summary>
      private bool justAdded;
      private ObservableCollection<BSESearchHistogramRange> bseSearchHistogramRanges = new ObservableCollection<BSESearchHistogramRange>();
      private bool bseRangesControlEditable;


      public ObservableCollection<BSESearchHistogramRange> BseSearchHistogramRanges
      {
         get => bseSearchHistogramRanges;
         // Detaches this class's slider handler from the old view models before replacing the list
         // and attaches it to the new ones, so replaced view models stop writing into the model.
         set
         {
            UnregisterHistogramChanged();
            bseSearchHistogramRanges = value;
            OnPropertyChanged(nameof(BseSearchHistogramRanges));
            OnPropertyChanged(nameof(BseRangesControlVisible));
            RegisterHistogramChanged();
         }
      }

      /// <summary>
      /// Shown only when parameters exist, BSE search ranges are switched on and at least one range
      /// is defined.
      /// </summary>
      public bool BseRangesControlVisible =>
         CurrentMineralogyTileSetParameters != null && 
         CurrentMineralogyTileSetParameters.ProcessingParameters.BSESearchParameters.UseBSESearchRanges &&
         CurrentMineralogyTileSetParameters.ProcessingParameters.BSESearchParameters.BSESearchRanges.Count > 0;

      public bool BseRangesControlEditable
      {
         get => bseRangesControlEditable;
         set
         {
            // Skips the notification when the value does not change.
            if (value == bseRangesControlEditable)
            {
               return;
            }

            bseRangesControlEditable = value;
            OnPropertyChanged(nameof(BseRangesControlEditable));
         }
      }

      public IMapsCommand DeleteSearchRangeCommand { get; }
      public IMapsCommand AddSearchRangeCommand { get; }

      public BseSearchRangesViewModel(IHistogramService histogramService, IDialogService dialogService,
         IMeltetraDatabaseService meltetraDatabaseService, IBseCalibrationMineralChoiceService bseCalibrationMineralChoiceService)
      {
         this.dialogService = dialogService;
         this.bseCalibrationMineralChoiceService = bseCalibrationMineralChoiceService;
         histogram16Bit = histogramService.CreateEmpty16BitHistogram();

         // The database context is disposed as soon as the calibration list has been copied into
         // memory.
         using (var db = meltetraDatabaseService.GetMeltetraDatabaseContext())
         {
            bseCalibrationReferences = db.BseCalibrationList.ToList();
         }

         // Each calibration reference contributes its chemical formula and calibrated BSE percent
         // as one measured point for the curve fit.
         var materialsAndMeasures = bseCalibrationReferences.Select(r => new MeasuredMaterial(r.ChemicalFormula, r.CalibratedBsePercent));
         theoreticalBseCurve = TheoreticalBseCurveFactory.ComputeTheoreticalBseCurve(materialsAndMeasures);

         DeleteSearchRangeCommand = new MapsCommand(DeleteSearchRange, nameof(DeleteSearchRangeCommand));
         AddSearchRangeCommand = new MapsCommand(AddSearchRange, nameof(AddSearchRangeCommand));
      }
      
      public override void UpdateUI()
      {
         OnPropertyChanged(nameof(BseRangesControlVisible));
      }

      private void RegisterHistogramChanged()
      {
         foreach (var range in BseSearchHistogramRanges)
         {
            range.SliderValueChanged += Range_SliderValueChanged;
         }
      }

      private void UnregisterHistogramChanged()
      {
         foreach (var range in BseSearchHistogramRanges)
         {
            range.SliderValueChanged -= Range_SliderValueChanged;
         }
      }

      private void Range_SliderValueChanged(object sender, RangeUpdatedArgs e)
      {
         if (CurrentMineralogyTileSetParameters == null)
         {
            return;
         }

         // we need to update the modelView range here
         var bseSearchRange = CurrentMineralogyTileSetParameters.ProcessingParameters.BSESearchParameters.BSESearchRanges.FirstOrDefault(r => r == e.BSESearchRange);
         if (bseSearchRange == null)
         {
            return;
         }

         // One event moves one end of the range: the lower threshold when GrayMinUpdated is set,
         // otherwise the upper one.
         if (e.GrayMinUpdated)
         {
            bseSearchRange.LowerThreshold.RawValue = e.RawValue;
         }
         else
         {
            bseSearchRange.UpperThreshold.RawValue = e.RawValue;
         }
         
      }

      protected override void SubscribeToEvents()
      {
         base.SubscribeToEvents();

         if (CurrentMineralogyTileSetParameters is null)
         {
            return;
         }

         // Assigning through the property setter hooks the slider handlers; ranges loaded here
         // start in editing mode.
         BseSearchHistogramRanges = new ObservableCollection<BSESearchHistogramRange>(CurrentMineralogyTileSetParameters.ProcessingParameters.BSESearchParameters.BSESearchRanges.Select(r => new BSESearchHistogramRange(r, histogram16Bit){Editing = true}));
         CurrentMineralogyTileSetParameters.ProcessingParameters.BSESearchParameters.SearchRangeCollectionChanged += BSESearchParameters_SearchRangeCollectionChanged;
      }

      private void BSESearchParameters_SearchRangeCollectionChanged(object sender, CollectionChangeEventArgs e)
      {
         switch (e.Action)
         {
            case CollectionChangeAction.Add:
               // when adding, need to add the vm too
               var newRange = new BSESearchHistogramRange((IBSESearchRange)e.Element, histogram16Bit);
               newRange.SliderValueChanged += Range_SliderValueChanged;
               // New ranges go to the top, which is why index 0 is treated as the just-added one
               // below.
               BseSearchHistogramRanges.Insert(0, newRange);
               break;
            case CollectionChangeAction.Remove:
               // when removing, need to remove the VM too
               var rangeToRemove = BseSearchHistogramRanges.FirstOrDefault(r => r.BSESearchRange == (IBSESearchRange)e.Element);
               if (rangeToRemove != null)
               {
                  rangeToRemove.SliderValueChanged -= Range_SliderValueChanged;
                  BseSearchHistogramRanges.Remove(rangeToRemove);
               }
               break;
            case CollectionChangeAction.Refresh:
               // if a refresh is requested, it may be that the binding between the VM and Model has been lost somehow, so best reload the whole thing
               BseSearchHistogramRanges = new ObservableCollection<BSESearchHistogramRange>(CurrentMineralogyTileSetParameters.ProcessingParameters.BSESearchParameters.BSESearchRanges.Select(r => new BSESearchHistogramRange(r, histogram16Bit)));
               break;
            default:
               // CollectionChangeAction defines only Add, Remove and Refresh, so this branch is
               // reached only for an undefined value.
               throw new ArgumentOutOfRangeException();
         }

         // After an Add started from the dialog, the new range at index 0 opens for editing; the
         // flag is cleared whichever action ran.
         if (BseSearchHistogramRanges.Count > 0 && justAdded)
         {
            BseSearchHistogramRanges[0].Editing = true;
         }

         justAdded = false;
         // Adds and removes can move the count between zero and one, which changes visibility.
         OnPropertyChanged(nameof(BseRangesControlVisible));
      }

      protected override void UnhookFromEvents()
      {
         base.UnhookFromEvents();

         if (CurrentMineralogyTileSetParameters is null)
         {
            return;
         }

         CurrentMineralogyTileSetParameters.ProcessingParameters.BSESearchParameters.SearchRangeCollectionChanged -= BSESearchParameters_SearchRangeCollectionChanged;
         // The view models stay in the list but no longer write back into the model.
         UnregisterHistogramChanged();
      }

      private void AddNewRangeVm_RangeAdded(object sender, AddNewRangeEventArgs e)
      {
         // The expected BSE value is a percentage, and the range spans 5 points on either side of
         // it, scaled to 0 to 1. For example, an expected 40 gives 0.35 to 0.45.
         double computedTheoreticalMaterialBse = theoreticalBseCurve.GetExpectedBseValueForMaterial(e.Mineral.ChemicalFormula);
         double grayMinPercent = 5;

         double grayMin = (computedTheoreticalMaterialBse - grayMinPercent) /100f; //BSE value between 0.0 -> 1.0
         double grayMax = (computedTheoreticalMaterialBse + grayMinPercent) /100f; //BSE value between 0.0 -> 1.0
         var newRange = new BSESearchRange(grayMin, grayMax, e.Mineral.MineralName);
         // Set before adding so the collection-change handler, on the Add it receives, puts the
         // new view model into editing mode.
         justAdded = true;
         // The matching view model is created by the collection-change handler, not here.
         CurrentMineralogyTileSetParameters.ProcessingParameters.BSESearchParameters.AddBSESearchRange(newRange);
       }

      private void AddSearchRange(object obj)
      {
         AddBseSearchRangeViewModel addNewRangeVm = new AddBseSearchRangeViewModel(bseCalibrationMineralChoiceService);
         // The handler is attached only while the dialog call runs, so RangeAdded raised after
         // ShowCustomContentDialog returns is not handled.
         addNewRangeVm.RangeAdded += AddNewRangeVm_RangeAdded;
         dialogService.ShowCustomContentDialog("AddNewRangeView.Title", addNewRangeVm, true);
         addNewRangeVm.RangeAdded -= AddNewRangeVm_RangeAdded;
      }

      private void DeleteSearchRange(object param)
      {
         // The command parameter must be one of the listed range view models; null or any other
         // object is ignored.
         var toDeleteRange = param as BSESearchHistogramRange;
         if (toDeleteRange is null)
         {
            return;
         }

         var rangeToDelete = BseSearchHistogramRanges.FirstOrDefault(r => r == toDeleteRange);
         if (rangeToDelete == null)
         {
            return;
         }

         // Only the model range is removed here; its view model leaves the list when the Remove
         // notification comes back.
         CurrentMineralogyTileSetParameters.ProcessingParameters.BSESearchParameters.RemoveBSESearchRange(rangeToDelete.BSESearchRange);
      }

      protected override void Validate(string propertyName)
      {
      }

     
   }
}
