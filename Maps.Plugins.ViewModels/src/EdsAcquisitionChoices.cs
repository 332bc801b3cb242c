/*
 * Wraps three EDS acquisition settings for binding: dwell time, map resolution and whether EDS is
 * acquired. Each wrapper reads and writes through to the object it is given and subscribes to that
 * object's change events in its constructor, re-raising them under its own property names.
 * OnDispose removes those subscriptions, so Dispose must be called before a wrapper is dropped if
 * the wrapped object lives on.
 */
using System;
using System.Collections.Generic;
using Maps.Plugins.Interfaces.Eds;

namespace Maps.Plugins.ViewModels.EdsAcquisitionsParameters
{
    /// <summary>
    /// The EDS dwell time of a tile set, in milliseconds, within its range.
    /// </summary>
    public class EdsDwellTimeViewModel : ViewModelBase
    {
        private readonly IEdsDwellTime edsDwellTime;

        public EdsDwellTimeViewModel(IEdsDwellTime edsDwellTime)
        {
            this.edsDwellTime = edsDwellTime;
            edsDwellTime.ValueChanged += OnValueChanged;
        }

        public double ValueInMilliseconds
        {
            get => edsDwellTime.ValueInMilliseconds;
            // A value outside the range is clamped before it is stored: with RangeMin 1 and
            // RangeMax 100, setting 250 stores 100 and setting 0.5 stores 1.
            set => edsDwellTime.ValueInMilliseconds = Math.Min(edsDwellTime.RangeMax, Math.Max(edsDwellTime.RangeMin, value));
        }

        public double RangeMin => edsDwellTime.RangeMin;

        public double RangeMax => edsDwellTime.RangeMax;

        /// <summary>
        /// The setter raises nothing itself; bindings learn of a new value only through the
        /// source's ValueChanged event, including a value the setter clamped.
        /// </summary>
        private void OnValueChanged(object sender, EventArgs e) => OnPropertyChanged(nameof(ValueInMilliseconds));

        protected override void OnDispose(bool disposing)
        {
            edsDwellTime.ValueChanged -= OnValueChanged;
        }
    }

    /// <summary>
    /// The EDS map resolution of a tile set, chosen from the offered options.
    /// </summary>
    public class EdsRelativeResolutionChoiceViewModel : ViewModelBase
    {
        private readonly IEdsRelativeResolutionChoice choice;

        public EdsRelativeResolutionChoiceViewModel(IEdsRelativeResolutionChoice choice)
        {
            this.choice = choice;
            choice.EdsResolutionChanged += OnSelectedChanged;
            choice.EdsResolutionsChanged += OnOptionsChanged;
        }

        public IList<string> EdsResolutions => choice.EdsResolutions;

        public string SelectedEdsResolutionOption
        {
            get => choice.SelectedEdsResolutionOption;
            // The value is passed on as given; a changed selection reaches bindings through
            // EdsResolutionChanged.
            set => choice.SelectedEdsResolutionOption = value;
        }

        private void OnSelectedChanged(object sender, EventArgs e) => OnPropertyChanged(nameof(SelectedEdsResolutionOption));

        /// <summary>
        /// The option list and the selection are announced under separate names, so each binding
        /// refreshes only on its own event.
        /// </summary>
        private void OnOptionsChanged(object sender, EventArgs e) => OnPropertyChanged(nameof(EdsResolutions));

        protected override void OnDispose(bool disposing)
        {
            choice.EdsResolutionChanged -= OnSelectedChanged;
            choice.EdsResolutionsChanged -= OnOptionsChanged;
        }
    }

    /// <summary>
    /// Whether a tile set is acquired with EDS; the choice can be locked off.
    /// </summary>
    public class EdsPerformEdsAcquisitionChoiceViewModel : ViewModelBase
    {
        private readonly IEdsPerformEdsAcquisitionChoice choice;
        /// <summary>
        /// Starts true, so the choice is unlocked until a caller sets it false; the flag is held
        /// here alone and never passed to the wrapped choice.
        /// </summary>
        private bool edsAcquisitionEnabled = true;

        public EdsPerformEdsAcquisitionChoiceViewModel(IEdsPerformEdsAcquisitionChoice choice)
        {
            this.choice = choice;
            choice.IsEnabledChanged += OnIsEnabledChanged;
        }

        public bool IsEnabled
        {
            get => choice.IsEnabled;
            set => choice.IsEnabled = value;
        }

        /// <summary>
        /// False locks the choice: it can no longer be changed by the user.
        /// </summary>
        public bool EdsAcquisitionEnabled
        {
            get => edsAcquisitionEnabled;
            set
            {
                edsAcquisitionEnabled = value;
                OnPropertyChanged(nameof(EdsAcquisitionEnabled));
            }
        }

        private void OnIsEnabledChanged(object sender, EventArgs e) => OnPropertyChanged(nameof(IsEnabled));

        protected override void OnDispose(bool disposing)
        {
            choice.IsEnabledChanged -= OnIsEnabledChanged;
        }
    }
}
