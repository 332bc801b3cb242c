/*
 * Adapts an acquisition-layer insertable device to the base insertable-device capability and adds
 * a factory for it. The constructor subscribes to the device's insertion-state event and registers
 * the unsubscription on the dispose stack, so each change is converted and re-raised until
 * disposal. Insert and Retract return at once when the device is already in the target state;
 * otherwise they start the move and block until its tracker completes. The factory returns the
 * shared unavailable instance unless the camera object offers both the device and its event
 * interface.
 */
using TemApp.Core.Utilities.Events;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Base;
using TemApp.OneOmp.IOM4.Extensions;
using TemApp.OneOmp.Interfaces.CameraCapabilities;

namespace TemApp.OneOmp.IOM4.CameraCapabilities
{
  /// <summary>
  /// Cap Insertable Device
  /// </summary>
  public class CapInsertableDevice : CapInsertableDeviceBase<Iom4AcquisitionRCW.IInsertableDevice>
  {
    protected override bool IsAvailable
    {
      get
      {
        // Fixed to true, because the factory creates this class only when both the device and its
        // events exist.
        return true;
      }
    }

    protected override Rendario.Applications.Common.Omp.Interface.DetectorInsertionState InsertionState
    {
      get
      {
        return IOMInsertableDevice.InsertionState.ToOmpDetectorInsertionState();
      }
    }

    public CapInsertableDevice(IDisposeStack disposeStack, Iom4AcquisitionRCW.IInsertableDevice iomInsertableDevice) : base (disposeStack, iomInsertableDevice)
    {
      // Get events from IOM insertable device
      Iom4AcquisitionRCW.IInsertableDeviceEvents_Event insertableDeviceEvents = IOMInsertableDevice?.As<Iom4AcquisitionRCW.IInsertableDeviceEvents_Event>();
      SubscribeToEvents(insertableDeviceEvents);
    }

    protected override void Insert()
    {
      // The state is read fresh from the device; only the exact target state skips the move, and
      // any other state starts a new insert.
      if (InsertionState == Rendario.Applications.Common.Omp.Interface.DetectorInsertionState.Inserted)
      {
        return;
      }

      Iom4AcquisitionRCW.IInsertableDeviceTracker tracker = (Iom4AcquisitionRCW.IInsertableDeviceTracker)IOMInsertableDevice.StartInsert();
      // Blocks the calling thread until the tracker reports that the move is complete.
      tracker.WaitForCompleted();
    }

    protected override void Retract()
    {
      if (InsertionState == Rendario.Applications.Common.Omp.Interface.DetectorInsertionState.Retracted)
      {
        return;
      }

      Iom4AcquisitionRCW.IInsertableDeviceTracker tracker = (Iom4AcquisitionRCW.IInsertableDeviceTracker)IOMInsertableDevice.StartRetract();
      // Blocks in the same way as Insert until the retract completes.
      tracker.WaitForCompleted();
    }

    private void SubscribeToEvents(Iom4AcquisitionRCW.IInsertableDeviceEvents_Event insertableDeviceEvents)
    {
      // Subscribe to cap events
      DisposeStack.Push(insertableDeviceEvents.Associate(x => x.InsertionStateChanged += OnInsertionStateChanged, x => x.InsertionStateChanged -= OnInsertionStateChanged));
    }

    private void OnInsertionStateChanged(Iom4AcquisitionRCW.InsertionState value)
    {
      // The IOM state is converted before being raised, so listeners only see the base-layer enum.
      RaiseInsertionStateChanged(value.ToOmpDetectorInsertionState());
    }
  }

  /// <summary>
  /// Cap Insertable Device Utils
  /// </summary>
  public static class CapInsertableDeviceUtils
  {
    public static ICapInsertableDevice GetSupportedCapInsertableDevice(IDisposeStack disposeStack, object iomCapabilityCamera)
    {
      // Get IOM insertable device cap and events
      Iom4AcquisitionRCW.IInsertableDevice iomInsertableDevice = iomCapabilityCamera.As<Iom4AcquisitionRCW.IInsertableDevice>();
      Iom4AcquisitionRCW.IInsertableDeviceEvents_Event iomInsertableDeviceEvents = iomCapabilityCamera.As<Iom4AcquisitionRCW.IInsertableDeviceEvents_Event>();

      if (iomInsertableDevice == null || iomInsertableDeviceEvents == null)
      {
        // Both interfaces are required because the constructor subscribes to the events; if either
        // is missing, the shared unavailable instance is returned.
        return UnAvailableCapInsertableDevice.Instance;
      }

      return new CapInsertableDevice(disposeStack, iomInsertableDevice);
    }
  }
}
