/*
 * Shared base for the acquisition parameter view models: it holds the current tile set parameters
 * and a validator, and keeps per-property error lists exposed through INotifyDataErrorInfo.
 * UpdateModel swaps the parameter object and moves the PropertyChanged subscription onto it, so
 * any change on the model calls the subclass's UpdateUI, which re-raises its properties and runs
 * Validate. Subclass Validate implementations call ClearError and then AddError, which raise
 * ErrorsChanged only when a property's error list actually changes. Subclass setters write
 * straight into the model and then call NotifyPrimaryPropertyChanged.
 */
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Validation;

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Maps.Mineralogy.Plugin.Controls.TileSetTabs.Acquisition.Common
{
    public abstract class BaseAcquisitonParameterViewModel : INotifyPropertyChanged, INotifyDataErrorInfo
    {
        protected IMineralogyTileSetParameters CurrentMineralogyTileSetParameters;

        protected IMineralogyTileSetParameterValidation MineralogyTileSetParameterValidation;

        public abstract void UpdateUI();
        protected abstract void Validate(string propertyName);

        /// <summary>
        /// Keyed by property name. A key exists only while it holds at least one message, because
        /// AddError always adds to a fresh list and ClearError removes the key rather than emptying
        /// it, so HasErrors means some property has an error.
        /// </summary>
        protected readonly Dictionary<string, List<string>> ValidationErrorsByProperty = new Dictionary<string, List<string>>();

        protected BaseAcquisitonParameterViewModel()
        {

        }

        protected BaseAcquisitonParameterViewModel(IMineralogyTileSetParameterValidation mineralogyTileSetParameterValidation)
        {
            MineralogyTileSetParameterValidation = mineralogyTileSetParameterValidation;
        }

        public bool HasErrors => ValidationErrorsByProperty.Count > 0;

        public event EventHandler PrimaryPropertyChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        /// <summary>
        /// All three mode flags read false when no parameters are loaded; NonTargetScanModeIsGrid
        /// is also false when the non-target particle parameters are null.
        /// </summary>
        public bool TwoSettingsMode => CurrentMineralogyTileSetParameters != null
            && CurrentMineralogyTileSetParameters.ProcessingParameters.BSESearchParameters.UseBSESearchRanges;

        public bool TargetScanModeIsGrid => CurrentMineralogyTileSetParameters != null
            && CurrentMineralogyTileSetParameters.ProcessingParameters.ScanningStrategy == ScanningStrategy.Grid;

        public bool NonTargetScanModeIsGrid => CurrentMineralogyTileSetParameters != null
            && CurrentMineralogyTileSetParameters.ProcessingParameters.BSESearchParameters.NonTargetParticleParameters != null
            && CurrentMineralogyTileSetParameters.ProcessingParameters.BSESearchParameters.NonTargetParticleParameters.ScanningStrategy == ScanningStrategy.Grid;

        public void UpdateModel(IMineralogyTileSetParameters newMineralogyTileSetParameters)
        {
            // Unhooking must run before the field is replaced, while it still refers to the old
            // object, or the old parameters would keep calling UpdateUI. The new model may be
            // null, and UpdateUI is not called here, so the view refreshes on the next model
            // change or explicit UpdateUI call.
            UnhookFromEvents();
            CurrentMineralogyTileSetParameters = newMineralogyTileSetParameters;
            SubscribeToEvents();
        }

        protected virtual void UnhookFromEvents()
        {
            if (CurrentMineralogyTileSetParameters == null)
            {
                return;
            }
            CurrentMineralogyTileSetParameters.PropertyChanged -= CurrentMineralogyTileSetParameters_PropertyChanged;
        }

        protected virtual void SubscribeToEvents()
        {
            if (CurrentMineralogyTileSetParameters == null)
            {
                return;
            }

            CurrentMineralogyTileSetParameters.PropertyChanged += CurrentMineralogyTileSetParameters_PropertyChanged;
        }

        protected void AddError(string error, string propertyName)
        {
            if (!ValidationErrorsByProperty.ContainsKey(propertyName))
                ValidationErrorsByProperty[propertyName] = new List<string>();

            // A message already recorded for the property is not added twice and raises no
            // ErrorsChanged.
            if (!ValidationErrorsByProperty[propertyName].Contains(error))
            {
                ValidationErrorsByProperty[propertyName].Add(error);
                ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
            }
        }

        protected void ClearError(string propertyName)
        {
            // Clearing a property that has no errors raises nothing.
            if (ValidationErrorsByProperty.ContainsKey(propertyName))
            {
                ValidationErrorsByProperty.Remove(propertyName);
                ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
            }
        }

        protected void NotifyPrimaryPropertyChanged()
        {
            PrimaryPropertyChanged?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void CurrentMineralogyTileSetParameters_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Every property change on the model, whatever its name, refreshes and revalidates the
            // whole view model.
            UpdateUI();
        }

        public IEnumerable GetErrors(string propertyName)
        {
            // Properties without errors give null; otherwise the stored list itself is returned,
            // not a copy.
            if (!ValidationErrorsByProperty.ContainsKey(propertyName))
                return null;

            return ValidationErrorsByProperty[propertyName];
        }
    }
}
