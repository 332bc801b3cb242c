using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Rendario.Applications.Perseus.Base.Types;
using Maps.Plugins.DataTypes;

namespace Maps.Plugins.Interfaces
{
    /// <summary>
    /// Main microscope contract: connection, stage, field width, imaging and modes. Calls that
    /// drive the hardware take the microscope key.
    /// </summary>
    public interface IMicroscopeManager : IPluginInteroperability, IPluginDescriptor
    {
        string MicroscopeModel { get; }

        Version MicroscopeVersion { get; }

        /// <summary>
        /// Changes are announced through IsConnectedChanged; ConnectionState gives more detail.
        /// </summary>
        bool IsConnected { get; }

        event EventHandler IsConnectedChanged;

        /// <summary>
        /// Changes are announced through ConnectionStateChanged.
        /// </summary>
        MicroscopeConnectionState ConnectionState { get; }

        event EventHandler ConnectionStateChanged;

        /// <summary>
        /// Changes are announced through CurrentStagePositionChanged.
        /// </summary>
        Position CurrentStagePosition { get; }

        event EventHandler<StagePositionChangedEventArgs> CurrentStagePositionChanged;

        /// <summary>
        /// Gets the horizontal field width.
        /// </summary>
        /// <value>
        /// The horizontal field width.
        /// </value>
        Length Hfw { get; }

        /// <summary>
        /// Raised when Hfw changes.
        /// </summary>
        event EventHandler<HfwChangedEventArgs> HfwChanged;

        /// <summary>
        /// Current field of view.
        /// </summary>
        IFovRectangle CurrentFov { get; }

        /// <summary>
        /// List of messages from Microscope Agent for the status bar.
        /// </summary>
        ObservableCollection<MicroscopeMessage> StatusList { get; }

        /// <summary>
        /// Moves to the specified position.
        /// </summary>
        /// <param name="key">Key to the microscope.</param>
        /// <param name="position">New position.</param>
        void MoveTo(Object key, Position position);

        /// <summary>
        /// Moves to the specified position Asynchronous.
        /// </summary>
        /// <param name="key">Key to the microscope.</param>
        /// <param name="position">New position.</param>
        void MoveToAsync(Object key, Position position);

        /// <summary>
        /// Create an instance of the GrabImageProps interface, start an image grab and pass the props back
        /// </summary>
        /// <param name="key">Key to the microscope.</param>
        /// <param name="acquisitionParameters">The acquisition parameters to be applied prior to acquisitions.</param>
        string GrabImage(Object key, IAcquisitionParameters acquisitionParameters);

        /// <summary>
        /// Create an instance of the GrabImageProps interface, start an image grab and pass the props back
        /// </summary>
        /// <param name="key">Key to the microscope.</param>
        /// <param name="position">The position to move to before grabbing the image.</param>
        /// <param name="acquisitionParameters">The acquisition parameters to be used in taking snapshot.</param>
        string GrabImage(Object key, Position position, IAcquisitionParameters acquisitionParameters);

        /// <summary>
        /// Takes no key, unlike GrabImage.
        /// </summary>
        string GrabSnapshot();

        /// <summary>
        /// Reports whether the microscope supports sub-tiles.
        /// </summary>
        bool SubTileSupported
        {
            get;
        }

        /// <summary>
        ///   True if Sparse Tilesets are supported, False otherwise
        /// </summary>
        bool SparseTileSetsSupported
        {
            get;
        }

        /// <summary>
        /// Fired when the value of SparseTileSetsSupported changes
        /// </summary>
        event EventHandler SparseTileSetsSupportChanged;

        /// <summary>
        /// Query this before calling ApplyTileSetDefinition.
        /// </summary>
        bool CanApplyTileSetDefinition(ITileLayer tileLayer);

        /// <summary>
        /// Needs the microscope key.
        /// </summary>
        void ApplyTileSetDefinition(Object key, ITileLayer tileLayer);

        /// <summary>
        /// Applies the specified acquisition parameters to the microscope and synchronizes the microscope
        /// state with the image properties once the microscope has finished acquiring.
        /// @History: Now has only one purpose: Apply the AcquisitionParameters to the Microscope.
        ///           Any post-execution needed for the microscope, should not be part of this method.
        /// @Warning: Before using this method, in which otherwise case the microscope might end up with a different state.
        ///           This means, avoid repetitive calls to this method, use ApplyAcquistionAsync instead.
        /// </summary>
        /// <param name="key">Key to the microscope.</param>
        /// <param name="acquisitionParameters">The acquisition parameters to be applied prior to acquisitions.</param>
        void ApplyAcquisitionParameters(object key, IAcquisitionParameters acquisitionParameters);

        /// <summary>
        /// Applies the zero z default microscope settings.
        /// </summary>
        void ApplyMicroscopeSettings(ITileLayer tileLayer);

        /// <summary>
        /// IsStageRotationSupported reports whether the hardware can rotate the stage;
        /// CanRotateStage reports whether it can do so right now.
        /// </summary>
        bool IsStageRotationSupported
        {
            get;
        }
        /// <summary>
        /// Changes are announced through CanRotateStageChanged.
        /// </summary>
        bool CanRotateStage
        {
            get;
        }

        /// <summary>
        /// Fired whenever CanRotateStage changes.
        /// </summary>
        event EventHandler<EventArgs<bool>> CanRotateStageChanged;

        /// <summary>
        /// Gets a value indicating whether this instance is stage moving.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is stage moving; otherwise, <c>false</c>.
        /// </value>
        bool IsStageMoving
        {
            // Changes are announced through IsStageMovingChanged.
            get;
        }

        /// <summary>
        /// Occurs when [is stage moving changed].
        /// </summary>
        event EventHandler IsStageMovingChanged;

        /// <summary>
        /// Returns the available mode of the Microscope.
        /// The returned list can be used to populate ModeAction
        /// </summary>
        /// <returns></returns>
        IList<string> GetAvailableModes();

        /// <summary>
        /// Returns the full list of modes available on the microscope. All items in this list may not be selectable by the user at this time.
        /// </summary>
        /// <returns></returns>
        IList<string> GetAllModes();
         
        /// <summary>
        /// Gets the active mode of the Microscope.
        /// </summary>
        string CurrentMode { get; }

        /// <summary>
        /// Raised when the microscope mode changes
        /// </summary>
        event EventHandler CurrentModeChanged;

    }
}
