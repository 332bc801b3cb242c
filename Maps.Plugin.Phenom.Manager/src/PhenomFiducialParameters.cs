/*
 * Holds optional fiducial acquisition settings in the base class's keyed property store, where
 * null means unset. CreateCopy starts from the constructor defaults and overlays another instance
 * with CopyFrom, so only that instance's non-null values win. ApplyToParameters likewise pushes
 * only non-null values onto an acquisition target. FiducialGrid describes the tile layout as
 * columns, rows and overlap.
 */
using System.Runtime.Serialization;

using Rendario.Applications.Perseus.Base.Types;

using Maps.Plugin.Phenom.Manager.Interfaces;

namespace Maps.Plugin.Phenom.Manager
{
  [DataContract(IsReference = true)]
  [KnownType(typeof(ScanResolution))]
  [KnownType(typeof(DetectorMode))]
  [KnownType(typeof(PhenomTemplateAcquisitionParameters))]
  [KnownType(typeof(FiducialGrid))]
  public class PhenomFiducialParameters : SerializablePropertiesBase
  {
    /// <summary>
    /// Example: a source whose Hfw is null yields a copy with Hfw 0.0015 from the constructor, not
    /// null.
    /// </summary>
    public PhenomFiducialParameters CreateCopy()
    {
      PhenomFiducialParameters copy = new PhenomFiducialParameters();
      copy.CopyFrom(this);
      return copy;
    }

    public ScanResolution? Resolution
    {
      get => Get<ScanResolution>();
      set => Set(value);
    }

    public int? FrameCount
    {
      get => Get<int?>();
      set => Set(value);
    }

    public double? Hfw
    {
      get => Get<double?>();
      set => Set(value);
    }

    public double? HighVoltage
    {
      get => Get<double?>();
      set => Set(value);
    }

    public double? SpotSize
    {
      get => Get<double?>();
      set => Set(value);
    }

    public double? Contrast
    {
      get => Get<double?>();
      set => Set(value);
    }

    public double? Brightness
    {
      get => Get<double?>();
      set => Set(value);
    }

    public double? WD
    {
      get => Get<double?>();
      set => Set(value);
    }

    public FiducialGrid Grid
    {
      get => Get<FiducialGrid>();
      set => Set(value);
    }

    /// <summary>
    /// FrameCount, HighVoltage, SpotSize, Contrast, Brightness and WD start null, so
    /// ApplyToParameters leaves those target values unchanged until they are set.
    /// </summary>
    public PhenomFiducialParameters()
    {
      Resolution = new ScanResolution(600, 600); // default value
      Hfw = 0.0015; // default value
      Grid = new FiducialGrid(1, 1, 0);
    }

    /// <summary>
    /// A null argument does nothing, and null fields in other keep this instance's current values
    /// rather than clearing them.
    /// </summary>
    public void CopyFrom(PhenomFiducialParameters other)
    {
      if (other != null)
      {
        Resolution = other.Resolution ?? Resolution;
        FrameCount = other.FrameCount ?? FrameCount;
        Hfw = other.Hfw ?? Hfw;
        HighVoltage = other.HighVoltage ?? HighVoltage;
        SpotSize = other.SpotSize ?? SpotSize;
        Contrast = other.Contrast ?? Contrast;
        Brightness = other.Brightness ?? Brightness;
        WD = other.WD ?? WD;
        Grid = other.Grid ?? Grid;
      }
    }

    /// <summary>
    /// The target must be non-null. WD and Grid are not written to it, and each other field falls
    /// back to the target's own value when it is null here.
    /// </summary>
    public void ApplyToParameters(IPhenomAcquisitionParameters targetParameters)
    {
      targetParameters.Resolution = Resolution ?? targetParameters.Resolution;
      targetParameters.FrameCount = FrameCount ?? targetParameters.FrameCount;
      targetParameters.Hfw = Hfw ?? targetParameters.Hfw;
      targetParameters.HighVoltage = HighVoltage ?? targetParameters.HighVoltage;
      targetParameters.SpotSize = SpotSize ?? targetParameters.SpotSize;
      targetParameters.Contrast = Contrast ?? targetParameters.Contrast;
      targetParameters.Brightness = Brightness ?? targetParameters.Brightness;
    }
  }

  [DataContract(IsReference = true)]
  public class FiducialGrid
  {
    [DataMember]
    public int Rows { get; set; }

    [DataMember]
    public int Columns { get; set; }

    [DataMember]
    public double OverlapPercentage { get; set; }

    /// <summary>
    /// Columns come before rows, the reverse of the property order, so the default (1, 1, 0) is one
    /// cell with no overlap.
    /// </summary>
    public FiducialGrid(int columns, int rows, double overlapPercentage)
    {
      Columns = columns;
      Rows = rows;
      OverlapPercentage = overlapPercentage;
    }
  }
}
