namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;
    using System.Threading;

    // The other part of the provider that Dispose names: the sink release and the finalizer.
    internal sealed partial class IControlItemGenericModeEvents_EventProvider
    {
        /// <summary>
        /// Reached only when Dispose was not called; it disconnects the sinks still live.
        /// </summary>
        ~IControlItemGenericModeEvents_EventProvider()
        {
            this.ReleaseSinks();
        }

        /// <summary>
        /// Unadvises every stored sink and releases the connection point, under the same lock as
        /// the add and remove methods.
        /// </summary>
        private void ReleaseSinks()
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IControlItemGenericModeEvents_SinkHelper sink = (IControlItemGenericModeEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
    }
}
