/*
 * Dispinterface with one argument-free event signalling that the measurement changed, plus a
 * delegate matching it.
 */
namespace Rendario.XT.Instrument.gen
{
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  
  
  [ComImport()]
  [TypeLibType(((short)(4096)))]
  [Guid("7A568678-239C-4C60-926E-B421B68620F5")]
  [InterfaceType(((short)(2)))]
  public interface IPeriodicMeasurementEvents
  {
    
    /// <summary>
    /// PreserveSig stops the runtime from turning a failing HRESULT on this call into an exception.
    /// </summary>
    [DispId(1)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
    void OnMeasurementChanged();
  }
  
  [ComVisible(false)]
  public delegate void IPeriodicMeasurementEvents_OnMeasurementChangedEventHandler();
}
