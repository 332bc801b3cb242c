// Part of the stand-in host: what the stand-in SEM and TEM microscope managers answer alike (connected, one
// "Online" mode, no images of their own, no tile-set definitions); each says how its stage moves.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Maps.Plugins.Interfaces;
using Rendario.Applications.Perseus.Base.Types;
using Position = Rendario.Applications.Perseus.Base.Types.Position;

namespace Maps.Host
{
    public abstract class MicroscopeManagerStandIn : IMicroscopeManager
    {
        public abstract string MicroscopeModel { get; }

        public Version MicroscopeVersion { get; } = new Version(1, 0);

        public bool IsConnected => true;

        public MicroscopeConnectionState ConnectionState => MicroscopeConnectionState.Connected;

        public abstract Position CurrentStagePosition { get; }

        public abstract Guid PluginGuid { get; }

        public abstract void MoveTo(object key, Position position);

        public void MoveToAsync(object key, Position position) => MoveTo(key, position);

        public Length Hfw => Length.Empty;

        public IFovRectangle CurrentFov => null;

        public ObservableCollection<MicroscopeMessage> StatusList { get; } = new ObservableCollection<MicroscopeMessage>();

        public string GrabImage(object key, IAcquisitionParameters acquisitionParameters) => throw new NotSupportedException("The stand-in microscope takes no images.");

        public string GrabImage(object key, Position position, IAcquisitionParameters acquisitionParameters) => throw new NotSupportedException("The stand-in microscope takes no images.");

        public string GrabSnapshot() => throw new NotSupportedException("The stand-in microscope takes no images.");

        public bool SubTileSupported => false;

        public bool SparseTileSetsSupported => false;

        public bool CanApplyTileSetDefinition(ITileLayer tileLayer) => false;

        public void ApplyTileSetDefinition(object key, ITileLayer tileLayer)
        {
        }

        public void ApplyAcquisitionParameters(object key, IAcquisitionParameters acquisitionParameters)
        {
        }

        public void ApplyMicroscopeSettings(ITileLayer tileLayer)
        {
        }

        public abstract bool IsStageRotationSupported { get; }

        public bool CanRotateStage => IsStageRotationSupported;

        public bool IsStageMoving => false;

        public IList<string> GetAvailableModes() => new List<string> { "Online" };

        public IList<string> GetAllModes() => new List<string> { "Online", "Offline" };

        public string CurrentMode => "Online";

        public event EventHandler<StagePositionChangedEventArgs> CurrentStagePositionChanged;

        protected void OnCurrentStagePositionChanged() => CurrentStagePositionChanged?.Invoke(this, new StagePositionChangedEventArgs(CurrentStagePosition));

        public event EventHandler IsConnectedChanged { add { } remove { } }

        public event EventHandler ConnectionStateChanged { add { } remove { } }

        public event EventHandler<HfwChangedEventArgs> HfwChanged { add { } remove { } }

        public event EventHandler SparseTileSetsSupportChanged { add { } remove { } }

        public event EventHandler<EventArgs<bool>> CanRotateStageChanged { add { } remove { } }

        public event EventHandler IsStageMovingChanged { add { } remove { } }

        public event EventHandler CurrentModeChanged { add { } remove { } }
    }
}
