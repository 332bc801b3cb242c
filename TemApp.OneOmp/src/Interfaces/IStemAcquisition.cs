/*
 * STEM acquisition lifecycle. It is prepared with detector names, raster scan parameters, a
 * pattern repeat cycle, a detector bit depth and an optional raster scan override, then started,
 * continued, waited on, synchronized, aborted or released. The generic form collects the resulting
 * images into a dictionary keyed by string, built by a caller-supplied transform from each key and
 * output filter.
 */
using System;
using System.Collections.Generic;

using Rendario.Applications.Common.Omp.Interface;
using Rendario.Imaging.gen.Scanning;

namespace TemApp.OneOmp.Interfaces
{
  public interface IStemAcquisition
  {
    string Id { get; }
    bool IsIdle { get; }
    double FrameTime { get; }

    /// <summary>
    /// rasterScanOverride defaults to null, so callers may omit it.
    /// </summary>
    void Prepare(
      string[] detectorNames, 
      IRasterScanParams rasterScanParams,
      uint patternRepeatCycle,
      StemDetectorBitDepth stemDetectorBitDepth,
      Action<IRasterScan> rasterScanOverride = null);
    void Start();
    void Continue();
    void Wait();
    void Synchronize();
    void Abort();
    void Release();
  }

  public interface IStemAcquisition<out TOutputFilter, TImage> : IStemAcquisition
  {
    /// <summary>
    /// The transform receives a string key and a TOutputFilter and produces the TImage stored under
    /// that key.
    /// </summary>
    IDictionary<string, TImage> CollectImages(Func<string, TOutputFilter, TImage> imageTransformFunc);
  }
}
