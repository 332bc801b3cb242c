/*
 * Fractionation settings for the all-frames type. The base class supplies every capability-backed
 * property; this class only reports AllFramesFractionation and, by default, has the wrapped object
 * released at disposal.
 */
using System;
using Rendario.Applications.Common.Omp.Interface;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
  /// <summary>
  /// Cap Fractionation Settings All Frames
  /// </summary>
  public class CapFractionationSettingsAllFrames : CapFractionationSettings<Iom4AcquisitionRCW.IAllFramesAsFractions>
  {
    protected override FractionationType Type
    {
      get
      {
        return FractionationType.AllFramesFractionation;
      }
    }

    public CapFractionationSettingsAllFrames(Iom4AcquisitionRCW.IAllFramesAsFractions iomAllFramesAsFractions, bool releaseDoseFractionType = true) : base(iomAllFramesAsFractions, releaseDoseFractionType)
    {
    }
  }
}
