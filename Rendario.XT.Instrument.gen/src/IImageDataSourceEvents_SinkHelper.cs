/*
 * Receives the calls that a COM event source makes on IImageDataSourceEvents. Each call is
 * forwarded to the .NET delegate stored in the matching field, and nothing happens when that field
 * is null. The owner keeps the Advise cookie in m_dwCookie so it can later unadvise this sink.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
  /// <summary>
  /// FHidden hides the type in type library browsers. ClassInterfaceType.None makes COM see only
  /// the implemented event interface, with no generated class interface.
  /// </summary>
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  [ClassInterface(ClassInterfaceType.None)]
  public sealed class IImageDataSourceEvents_SinkHelper : IImageDataSourceEvents
  {
    public IImageDataSourceEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
    public IImageDataSourceEvents_OnAttachedDetectorChangedEventHandler m_OnAttachedDetectorChangedDelegate;
    public IImageDataSourceEvents_OnDetectorApplicationChangedEventHandler m_OnDetectorApplicationChangedDelegate;
    public IImageDataSourceEvents_OnAttachedImageChangedEventHandler m_OnAttachedImageChangedDelegate;
    public IImageDataSourceEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
    public IImageDataSourceEvents_OnStartableChangedEventHandler m_OnStartableChangedDelegate;
    public IImageDataSourceEvents_OnDriftCorrectedChangedEventHandler m_OnDriftCorrectedChangedDelegate;
    /// <summary>
    /// Zero until the owner stores the cookie returned by Advise. Unadvise needs this exact value
    /// to detach the sink.
    /// </summary>
    public int m_dwCookie;

    /// <summary>
    /// The null test means an event with no stored handler returns without error instead of
    /// throwing NullReferenceException inside the COM callback.
    /// </summary>
    public void OnStateChanged(enDataSourceState Param_0)
    {
      if (this.m_OnStateChangedDelegate == null)
        return;
      this.m_OnStateChangedDelegate(Param_0);
    }

    public void OnAttachedDetectorChanged()
    {
      if (this.m_OnAttachedDetectorChangedDelegate == null)
        return;
      this.m_OnAttachedDetectorChangedDelegate();
    }

    public void OnDetectorApplicationChanged()
    {
      if (this.m_OnDetectorApplicationChangedDelegate == null)
        return;
      this.m_OnDetectorApplicationChangedDelegate();
    }

    public void OnAttachedImageChanged()
    {
      if (this.m_OnAttachedImageChangedDelegate == null)
        return;
      this.m_OnAttachedImageChangedDelegate();
    }

    public void OnControllableChanged(int Param_0)
    {
      if (this.m_OnControllableChangedDelegate == null)
        return;
      this.m_OnControllableChangedDelegate(Param_0);
    }

    public void OnStartableChanged(int Param_0)
    {
      if (this.m_OnStartableChangedDelegate == null)
        return;
      this.m_OnStartableChangedDelegate(Param_0);
    }

    /// <summary>
    /// The boolean is passed through unchanged, like the arguments of the other callbacks.
    /// </summary>
    public void OnDriftCorrectedChanged(bool Param_0)
    {
      if (this.m_OnDriftCorrectedChangedDelegate == null)
        return;
      this.m_OnDriftCorrectedChangedDelegate(Param_0);
    }

    /// <summary>
    /// Internal, so only code in this assembly can create sinks. It starts with no cookie and every
    /// delegate null, which makes every callback do nothing until the owner sets a field.
    /// </summary>
    internal IImageDataSourceEvents_SinkHelper()
    {
      this.m_dwCookie = 0;
      this.m_OnStateChangedDelegate = (IImageDataSourceEvents_OnStateChangedEventHandler) null;
      this.m_OnAttachedDetectorChangedDelegate = (IImageDataSourceEvents_OnAttachedDetectorChangedEventHandler) null;
      this.m_OnDetectorApplicationChangedDelegate = (IImageDataSourceEvents_OnDetectorApplicationChangedEventHandler) null;
      this.m_OnAttachedImageChangedDelegate = (IImageDataSourceEvents_OnAttachedImageChangedEventHandler) null;
      this.m_OnControllableChangedDelegate = (IImageDataSourceEvents_OnControllableChangedEventHandler) null;
      this.m_OnStartableChangedDelegate = (IImageDataSourceEvents_OnStartableChangedEventHandler) null;
      this.m_OnDriftCorrectedChangedDelegate = (IImageDataSourceEvents_OnDriftCorrectedChangedEventHandler) null;
    }
  }
}
