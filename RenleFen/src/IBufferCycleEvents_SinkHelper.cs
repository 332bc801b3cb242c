/*
 * Forwards the buffer cycle StateChanged callback from a COM connection point to the delegate in
 * m_StateChangedDelegate, skipping it while none is set; m_dwCookie holds the Advise cookie used
 * to unadvise this sink.
 */
namespace RenleFen;

using System.Runtime.InteropServices;

[System.Runtime.InteropServices.TypeLibType(TypeLibTypeFlags.FHidden)]
[System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
public sealed class IBufferCycleEvents_SinkHelper : IBufferCycleEvents
{
    public void StateChanged(enBufferCycleState state)
    {
        bool hasDelegate = this.m_StateChangedDelegate != null;
        if (hasDelegate)
        {
            this.m_StateChangedDelegate(state);
        }
    }

    internal IBufferCycleEvents_SinkHelper()
    {
        this.m_dwCookie = 0;
        this.m_StateChangedDelegate = null;
    }

    public IBufferCycleEvents_StateChangedEventHandler m_StateChangedDelegate;

    public int m_dwCookie;
}
