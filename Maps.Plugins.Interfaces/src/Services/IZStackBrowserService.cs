/*
 * Browses the planes of a z-stack tile layer. The service holds the current tile layer and plane
 * number. It moves to a plane by number together with a Next or Previous SearchWay, or switches
 * layer and plane at once. It exposes settings, navigation flags, related planes, and clearing
 * question and tooltip texts whose defaults are read-only. An IPlaneStatusProvider can be swapped
 * in. Requests and changes are paired with events, such as RequestOpenZStack with
 * OpenZStackRequested and SetSettings with SettingsChanged.
 */
using System;
using System.Collections.Generic;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Interfaces.Services;

/// <summary>
/// Two removal modes, held by the RemovalType property.
/// </summary>
public enum RemovalType
{
    Delete,
    Rename
}

public enum PlaneStatus
{
    Unknown,
    Acquired,
    BeingProcessed,
    Processed,
    Deleted,
    Created
}

public delegate void LayerGroupCallback(ILayerGroup newLayer);
public interface IZStackBrowserService
{
    void SetSettings(ZStackBrowserSettings settings);
    ZStackBrowserSettings GetSettings();
    void RequestOpenZStack();
    void ChangePlanesNavigationAbility(bool enabled);
    void ForcePlaneUpdate();
    void ChangeLayerTo(ITileLayer tileLayer, int plane);
    /// <summary>
    /// Takes a target plane plus a SearchWay of Next or Previous.
    /// </summary>
    void ChangePlaneTo(int newPlane, SearchWay searchWay);
    bool IsTileLayerZStack(ITileLayer tileLayer);
    void SetRelatedPlanes(IEnumerable<int> list);
    /// <summary>
    /// Paired with the PlanesResetFinished event, whose arguments carry an ITileLayer.
    /// </summary>
    void OnPlanesResetFinished(ITileLayer tileLayer);

    ITileLayer TileLayer { get; }
        
    int Plane { get; }
        
    string PlaneText { get; }
        
    bool NavigationEnabled { get; set; }
        
    bool ResetPlaneActivated { get; set; }
        
    IEnumerable<int> RelatedPlanes { get; }
        
    RemovalType RemovalType { get; set; }
        
    string ClearingQuestion { get; set; }
        
    string DefaultClearingQuestion { get; }
        
    string ClearingTooltip { get; set; }
        
    string DefaultClearingTooltip { get; }

    IPlaneStatusProvider PlaneStatusProvider { get; set; }

    event EventHandler<EventArgs> OpenZStackRequested;
    event EventHandler<ZStackSettingsEventArgs> SettingsChanged;
    event EventHandler<StatusArgs> PlanesNavigationAbilityRequested;
    event EventHandler<EventArgs> PlaneUpdated;
    event EventHandler<ZStackTileLayerChangedEventArgs> TileLayerChanged;
    event EventHandler<ZStackValidatePlaneEventArgs> ValidatePlane;
    event EventHandler<ZStackPlaneChangedEventArgs> PlaneChanged;
    event EventHandler<ZStackResetPlaneChangedEventArgs> ResetPlaneChanged;
    event EventHandler<string> ClearingTooltipChanged;
    event EventHandler<EventArgs<ITileLayer>> PlanesResetFinished;
    event EventHandler PlaneStatusProviderChanged;
}

public enum SearchWay
{
    Next,
    Previous
}
