/*
 * Holds the focus strategy, an optional fixed working distance and the nested interpolation data.
 * It relays PropertyChanged events from the nested InterpolationData object as its own. It
 * subscribes once when constructed and again after data contract deserialization, which does not
 * run the constructor. Nested changes are raised twice, first with a dotted path and then with the
 * plain property name.
 */
namespace Maps.Plugin.Phenom.Manager
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    /// <summary>
    /// Focus settings for each tile, determined by the autofocus.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(FocusInterpolationData))]
    [KnownType(typeof(FocusStrategy))]
    public class FocusSettings : SerializablePropertiesBase, IFocusSettings, INotifyPropertyChanged
    {
        /// <summary>
        /// The name of all nested properties of FocusSettings in 
        /// relation to the type of objects
        /// </summary>
        private static readonly Dictionary<Type, string> nameOfProperty
            = new Dictionary<Type, string>
            {
                {typeof(FocusInterpolationData), nameof(InterpolationData)},
            };

        #region constructor

        /// <summary>
        /// InterpolationData must be assigned before AttachEvents, which subscribes to its
        /// PropertyChanged and would throw on null.
        /// </summary>
        public FocusSettings()
        {
            this.CurrentFocusStrategy = FocusStrategy.None;
            this.FixedWorkingDistance = null;
            this.InterpolationData = new FocusInterpolationData();

            this.AttachEvents();
        }

        #endregion constructor

        public FocusStrategy CurrentFocusStrategy
        {
            get { return this.Get<FocusStrategy>(); }
            set { this.Set(value); }
        }

        public double? FixedWorkingDistance
        {
            get { return this.Get<double?>(); }
            set { this.Set(value); }
        }

        public IFocusInterpolationData InterpolationData
        {
            get { return this.Get<IFocusInterpolationData>(); }
            set { this.Set(value); }
        }

        /// <summary>
        /// Copies the value.
        /// </summary>
        /// <param name="focusSettings">The other.</param>
        public void CopyFrom(IFocusSettings focusSettings)
        {
            this.CurrentFocusStrategy = focusSettings.CurrentFocusStrategy;
            this.FixedWorkingDistance = focusSettings.FixedWorkingDistance;
            // Copies into the existing InterpolationData instance instead of replacing it, so the
            // handler attached by AttachEvents stays on the object this instance reads.
            this.InterpolationData.CopyFrom(focusSettings.InterpolationData);
        }

        #region on-deserialized-method

        /// <summary>
        /// Deserialization skips the constructor, so the nested handler is attached here instead.
        /// </summary>
        [OnDeserialized]
        internal void OnDeserialized(StreamingContext context)
        {
            this.AttachEvents();
        }

        #endregion on-deserialized-method

        private void AttachEvents()
        {
            // Adds one subscription each time it runs, so it is called only from the constructor
            // and OnDeserialized.
            this.InterpolationData.PropertyChanged += this.Params_PropertyChanged;
        }

        #region event-handlers
        /// <summary>
        /// Fires an update callback for any nested updated property
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void Params_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Lookup uses the exact runtime type, so a subclass of FocusInterpolationData falls to
            // the else branch.
            Type type = sender.GetType();
            if (nameOfProperty.ContainsKey(type))
            {
                // For example, a change to WorkingDistance1 raises
                // "InterpolationData.WorkingDistance1" and then "InterpolationData".
                this.OnPropertyChanged(nameOfProperty[type] + "." + e.PropertyName);
                this.OnPropertyChanged(nameOfProperty[type]);
            }
            else
            {
                // Names from unmapped senders are forwarded unchanged, as if they were this
                // object's own properties.
                this.OnPropertyChanged(e.PropertyName);
            }
        }

        #endregion event-handlers
    }
}
