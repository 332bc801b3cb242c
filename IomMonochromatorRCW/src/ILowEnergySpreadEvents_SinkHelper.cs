/*
 * Stands as the COM sink for the low-energy-spread events: StateChanged forwards the received
 * state to m_StateChangedDelegate when one is stored and otherwise returns, and m_dwCookie keeps
 * the Advise cookie so this helper can be unadvised.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace IomMonochromatorRCW
{
  [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
  public sealed class ILowEnergySpreadEvents_SinkHelper : ILowEnergySpreadEvents
  {
    public ILowEnergySpreadEvents_StateChangedEventHandler m_StateChangedDelegate;
    public int m_dwCookie;

    public void StateChanged(enLowEnergySpreadState state)
    {
      if (this.m_StateChangedDelegate != null)
      {
        this.m_StateChangedDelegate(state);
      }
    }

    internal ILowEnergySpreadEvents_SinkHelper()
    {
      this.m_dwCookie = 0;
      this.m_StateChangedDelegate = null;
    }
  }
}
