/*
 * Adapts an acquisition-layer protection status object to the base protection capability and adds
 * a factory for it. Supported mechanisms are read once, converted, de-duplicated and cached.
 * Active protections are read fresh on every access and filtered to entries flagged active. The
 * constructor takes the event interface and subscribes to protection changes until disposal,
 * turning each event into a log line plus an activated or deactivated notification. The factory
 * falls back to the shared unavailable instance when the camera lacks either interface.
 */
using System;
using System.Linq;
using Rendario.Applications.Common.Types;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
  /// <summary>
  /// Cap Protection Status
  /// </summary>
  public class CapProtectionStatus : CapProtectionStatusBase<Iom4AcquisitionRCW.IProtectionStatus>
  {
    protected override bool IsAvailable
    {
      get
      {
        // Fixed to true, because the factory creates this class only when both the status and
        // event interfaces exist.
        return true;
      }
    }

    /// <summary>
    /// ProtectionMechanisms
    /// </summary>
    /// <returns>ProtectionMechanism[]</returns>
    protected override ProtectionMechanism[] ProtectionMechanisms
    {
      get
      {
        // Duplicates are dropped after conversion: for example, two IOM mechanisms that both
        // convert to the same value appear once in the cached array.
        return CacheProperty(() =>
                             (from Iom4AcquisitionRCW.ProtectionMechanism iomProtectionMechanism in IOMProtectionStatus.ProtectionMechanisms
                              select iomProtectionMechanism.ToOmpProtectionMechanism()).Distinct().ToArray(), 
                              nameof(ProtectionMechanisms));
      }
    }

    /// <summary>
    /// ActiveProtections
    /// </summary>
    /// <returns>Protection[]</returns>
    protected override Protection[] ActiveProtections
    {
      get
      {
        Iom4AcquisitionRCW.ProtectionStatusInfo[] iomProtections = IOMProtectionStatus.IsProtected;

        // A null or empty report yields an empty array, so callers never receive null.
        if (iomProtections.IsNullOrEmpty())
        {
          return Array.Empty<Protection>();
        }

        var protections = new System.Collections.Generic.List<Protection>();

        // Loop through all active protections
        foreach (var iomProtectionStatusInfo in iomProtections.Where(x => x.protectionActive))
        {
          // The effect id arrives as an integer and is cast to the IOM enum before conversion. The
          // cause id is passed through unconverted as Id, and its description becomes Cause.
          var protectionEffect = (Iom4AcquisitionRCW.ProtectionEffect)iomProtectionStatusInfo.protectionEffectId;

          protections.Add(new Protection
          {
            Id = iomProtectionStatusInfo.protectionCauseId,
            Cause = iomProtectionStatusInfo.protectionCauseDescription,
            Effect = EnumExtensions.ToDescriptionString(protectionEffect.ToOmpProtectionEffect())
          });
        }

        return protections.ToArray();
      }
    }

    /// <summary>
    /// CapProtectionStatus
    /// </summary>
    /// <param name="disposeStack">IDisposeStack</param>
    /// <param name="platformAccess">IPlatformAccess</param>
    /// <param name="iomProtectionStatus">IProtectionStatus</param>
    /// <param name="cameraName">cameraName</param>
    public CapProtectionStatus(IDisposeStack disposeStack, IPlatformAccess platformAccess, Iom4AcquisitionRCW.IProtectionStatus iomProtectionStatus, string cameraName) : base(disposeStack, platformAccess, iomProtectionStatus, cameraName)
    {
      // Get events from IOM protections
      var events = iomProtectionStatus.As<Iom4AcquisitionRCW.IProtectionStatusEvents_Event>().ThrowWhenNull("IOMIProtectionStatusEvents");
      // Subscribing here ties the event handler's lifetime to the dispose stack given to the base
      // constructor.
      SubscribeToEvents(events);
    }

    private void SubscribeToEvents(Iom4AcquisitionRCW.IProtectionStatusEvents_Event events)
    {
      // Subscribe to ProtectionChanged endge event and unsubscribe on disposal
      DisposeStack.Push(events.Associate(x => x.ProtectionChanged += OnProtectionChanged, x => x.ProtectionChanged -= OnProtectionChanged));
    }

    private void OnProtectionChanged(Iom4AcquisitionRCW.ProtectionStatusInfo iomProtectionStatusInfo)
    {
      // Cause and effect are converted only for the log lines. Activation carries the raw cause
      // id, its description and the effect's description string; deactivation carries only the
      // cause id.
      var cause = ((Iom4AcquisitionRCW.ProtectionCause)iomProtectionStatusInfo.protectionCauseId).ToOmpProtectionCause();
      var effect = ((Iom4AcquisitionRCW.ProtectionEffect)iomProtectionStatusInfo.protectionEffectId).ToOmpProtectionEffect();

      if (iomProtectionStatusInfo.protectionActive)
      {
        Log.Developer2.Information($"Protection for {CameraName} is activated, Cause({cause}) Effect({effect}).");
        RaiseProtectionActivated(iomProtectionStatusInfo.protectionCauseId, iomProtectionStatusInfo.protectionCauseDescription, effect.ToDescriptionString());
      }
      else
      {
        Log.Developer2.Information($"Protection for {CameraName} is deactivated, Cause({cause}) Effect({effect}).");
        RaiseProtectionDeactivated(iomProtectionStatusInfo.protectionCauseId);
      }
    }
  }

  /// <summary>
  /// Cap Protection Status Utils
  /// </summary>
  public static class CapProtectionStatusUtils
  {

    public static IProtectionStatus GetSupportedCapProtectionStatus(IDisposeStack disposeStack, object iomCapabilityCamera, IPlatformAccess platformAccess, string cameraName)
    {
      // Get IOM protection status cap and events
      Iom4AcquisitionRCW.IProtectionStatus iomProtectionStatus = iomCapabilityCamera.As<Iom4AcquisitionRCW.IProtectionStatus>();
      Iom4AcquisitionRCW.IProtectionStatusEvents_Event iomProtectionStatusEvents = iomCapabilityCamera.As<Iom4AcquisitionRCW.IProtectionStatusEvents_Event>();

      // Both interfaces must be present, since the constructor needs the events; otherwise the
      // shared unavailable instance is returned.
      if (iomProtectionStatus == null || iomProtectionStatusEvents == null)
      {
        return UnAvailableCapProtectionStatus.Instance;
      }

      return new CapProtectionStatus(disposeStack, platformAccess, iomProtectionStatus, cameraName);
    }
  }
}
