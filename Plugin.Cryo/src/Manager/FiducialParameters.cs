/*
 * Parameters for a fiducial layer: its region-of-interest position, the index and spacing of its
 * plane and the name of an image layer, persisted by data contract. Change notification is
 * inherited from CryoLayerParameters, and each setter notifies only when the value differs. The
 * known-type list lets the serializer accept timeline note and file objects in the graph.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Rendario.Applications.Perseus.Base.Types;

using Maps.Plugins.Interfaces;

namespace Plugin.Cryo.Manager
{
  [Serializable]
  [DataContract(IsReference = true, Namespace = "http://schemas.datacontract.org/2004/07/Rendario.Applications.Perseus.Plugin.Cryo.Manager"), KnownType(typeof(SiteTimelineNote)), KnownType(typeof(SiteTimelineFile))]
  public class FiducialParameters : CryoLayerParameters, ILayerPlaneInfo
  {
    #region Datamember Variables

    [DataMember]
    private Position roiPosition;
    
    [DataMember]
    private int planeIndex;
    
    [DataMember]
    private Length planeSpacing;

    /// <summary>
    /// Serialized after the unordered members because it carries an Order.
    /// </summary>
    [DataMember(Order = 2)]
    private string imageLayerName;

    #endregion // Datamember Variables

    #region Constructor
    /// <summary>
    /// Data contract loading does not call this constructor, so it must hold no setup.
    /// </summary>
    public FiducialParameters()
    {
    }

    #endregion // Constructor

    /// <summary>
    /// Declared without override, so it hides the base property; both return the same guid, so
    /// callers see the same value either way.
    /// </summary>
    public Guid PluginGuid
    {
      get
      {
        return PluginGuidHolder.Guid;
      }
    }            

    #region Public properties
    public Position RoiPosition
    {
      get
      {
        return this.roiPosition;
      }
      set
      {
        if (this.roiPosition != value)
        {
          this.roiPosition = value;
          OnPropertyChanged("RoiPosition");
        }
      }
    }

    public int PlaneIndex
    {
      get
      {
        return this.planeIndex;
      }
      set
      {
        if (this.planeIndex != value)
        {
          this.planeIndex = value;
          OnPropertyChanged("PlaneIndex");
        }
      }
    }
    public Length PlaneSpacing
    {
      get
      {
        return this.planeSpacing;
      }
      set
      {
        if (this.planeSpacing != value)
        {
          this.planeSpacing = value;
          OnPropertyChanged("PlaneSpacing");
        }
      }
    }

    public string ImageLayerName
    {
      get
      {
        return this.imageLayerName;
      }
      set
      {
        if (this.imageLayerName != value)
        {
          this.imageLayerName = value;
          OnPropertyChanged("ImageLayerName");
        }
      }
    }
    #endregion // Public properties
  }
}
