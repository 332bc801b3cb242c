namespace Maps.Plugin.Phenom.Manager
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;

    using Maps.Plugin.Phenom.Manager.Autofunctions;

    /// <summary>
    /// Simple stuff or properties, events and stuff of persistable settings of the autofocus options.
    /// </summary>
    [DebuggerDisplay("AF settings {" + nameof(DefinitionGuid) + "}")]
    [DataContract(IsReference = true)]
    [KnownType(typeof(IAutoFunctionSettings))]
    public class AutoFunctionSettings : IAutoFunctionSettings, INotifyPropertyChanged
    {
        /// <summary>
        /// Id of a specific AutoFunction implementation (gui representation).
        /// </summary>
        [DataMember]
        private Guid definitionGuid;

        /// <summary>
        /// The mode to run the AF.
        /// </summary>
        [DataMember]
        private AutoFunctionMode mode;

        /// <summary>
        /// The guid of the selected tile list to do af on
        /// </summary>
        [DataMember]
        private Guid? selectedTileListGuid;

        /// <summary>
        /// Initializes a new instance of the <see cref="AutoFunctionSettings"/> class.
        /// </summary>
        public AutoFunctionSettings()
        {
            // Settings built this way belong to no AutoFunction until CopyFrom sets the id,
            // because DefinitionGuid has no setter.
            this.definitionGuid = Guid.Empty;
        }

        /// <summary>
        /// Gets the id of the AutoFunction implementation these settings belong to.
        /// </summary>
        public Guid DefinitionGuid
        {
            get { return this.definitionGuid; }
        }

        /// <summary>
        /// Gets or sets the mode to run the AF.
        /// </summary>
        public AutoFunctionMode Mode
        {
            get { return this.mode; }
            set
            {
                // Setting the same mode again raises no event, so listeners only see real changes.
                if (this.mode != value)
                {
                    this.mode = value;
                    this.OnPropertyChanged(nameof(this.Mode));
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating which tile to do the AF in tiling mode.
        /// </summary>
        public Guid? SelectedTileListGuid
        {
            get { return this.selectedTileListGuid; }
            set
            {
                // Nullable comparison: null to null counts as equal and raises nothing, while null
                // to a value counts as a change.
                if (this.selectedTileListGuid != value)
                {
                    this.selectedTileListGuid = value;
                    this.OnPropertyChanged(nameof(this.SelectedTileListGuid));
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AutoFunctionSettings"/> class for the given AutoFunction implementation.
        /// </summary>
        /// <param name="definitionGuid">Id of the AutoFunction implementation.</param>
        public AutoFunctionSettings(Guid definitionGuid) 
        {
            // The id is fixed here and changes afterwards only through CopyFrom.
            this.definitionGuid = definitionGuid;
        }

        /// <summary>
        /// Copies all settings from an existing one.
        /// </summary>
        /// <param name="other">The object to clone from.</param>
        public void CopyFrom(AutoFunctionSettings other)
        {
            // Fields are written directly, so no PropertyChanged is raised while copying;
            // listeners must refresh on their own after a copy.
            this.mode = other.Mode;
            this.definitionGuid = other.DefinitionGuid;
            this.selectedTileListGuid = other.SelectedTileListGuid;            
        } 

        /// <inheritdoc/>
        public AutoFunctionSettings Clone()
        {
            // The parameterless constructor leaves the definition id empty, but CopyFrom
            // overwrites it, so the clone keeps the source id.
            var clone = new AutoFunctionSettings();
            clone.CopyFrom(this);
            return clone;
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            // Braces are doubled to emit literal braces, so the output looks like
            // "{guid}:Mode/{guid}", and a null tile list prints as "{}".
            return string.Format("{{{0}}}:{1}/{{{2}}}", this.definitionGuid, this.mode, this.selectedTileListGuid);
        }        

        #region INotifyPropertyChanged
        /// <summary>
        /// Occurs when property has been set.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notify objects that a property has changed.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        private void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            // The handler is read once by the null-conditional call, so a listener removed at the
            // same time cannot cause a null call.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
