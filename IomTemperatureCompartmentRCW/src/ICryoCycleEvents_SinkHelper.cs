/*
 * A COM sink that forwards each IsCryoCycleRecommendedChanged callback, with its recommendation
 * value, to the stored delegate; calls made while no delegate is stored are ignored.
 */
using System;
using System.Runtime.InteropServices;

using COMTypes = System.Runtime.InteropServices.ComTypes;

namespace IomTemperatureCompartmentRCW
{
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  [ClassInterface(ClassInterfaceType.None)]
  public sealed class ICryoCycleEvents_SinkHelper : ICryoCycleEvents
  {
    public ICryoCycleEvents_IsCryoCycleRecommendedChangedEventHandler m_IsCryoCycleRecommendedChangedDelegate;
    /// <summary>
    /// The cookie from Advise, which the provider passes to Unadvise.
    /// </summary>
    public Int32 m_dwCookie;

    public void IsCryoCycleRecommendedChanged(CryoCycleRecommendation Value)
    {
      // The recommendation value is passed through unchanged.
      if (m_IsCryoCycleRecommendedChangedDelegate != null) m_IsCryoCycleRecommendedChangedDelegate(Value);
    }

    internal ICryoCycleEvents_SinkHelper()
    {
      m_dwCookie = 0;
      m_IsCryoCycleRecommendedChangedDelegate = null;
    }
  }
}
