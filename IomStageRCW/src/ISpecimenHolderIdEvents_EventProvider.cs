/*
 * Turns subscriptions to HolderIdAvailabilityChanged into COM connection point advises. add wraps
 * the handler in a new sink helper, advises it and stores it with its cookie. remove unadvises the
 * first sink whose delegate equals the handler and releases the connection point once the list is
 * empty. Dispose unadvises all remaining sinks, and the provider's own monitor serializes all
 * three.
 */
using System;
using Microsoft.Win32;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace IomStageRCW
{ 
		internal sealed partial class ISpecimenHolderIdEvents_EventProvider : IDisposable, ISpecimenHolderIdEvents_Event
		{
			public void add_HolderIdAvailabilityChanged(ISpecimenHolderIdEvents_HolderIdAvailabilityChangedEventHandler handler)
			{
        Monitor.Enter(this);
        try
        {
				// The lookup happens on first use and after a teardown that nulled the connection
				// point.
				if (m_ConnectionPoint == null)
					Init();

        ISpecimenHolderIdEvents_SinkHelper ShelperObj = new ISpecimenHolderIdEvents_SinkHelper();
        int iCookieValue = 0;
        // Advise runs before the sink is added, so on failure the list is untouched.
        m_ConnectionPoint.Advise(ShelperObj, out iCookieValue);
        ShelperObj.m_dwCookie = iCookieValue;
				ShelperObj.m_HolderIdAvailabilityChangedDelegate = handler;

        m_aEventSinkHelpers.Add(ShelperObj);
        }
        finally
        {
          Monitor.Exit(this);
        }
			}

			public void remove_HolderIdAvailabilityChanged(ISpecimenHolderIdEvents_HolderIdAvailabilityChangedEventHandler handler)
			{
        Monitor.Enter(this);
        try
        {
          if (m_aEventSinkHelpers != null)
          {
            // first, find it
            int Size = m_aEventSinkHelpers.Count;

            for (int iIndex = 0; iIndex < Size; iIndex++)
            {
              ISpecimenHolderIdEvents_SinkHelper spSH = (ISpecimenHolderIdEvents_SinkHelper)m_aEventSinkHelpers[iIndex];
              // Sinks with a null delegate are skipped rather than compared.
              if (spSH.m_HolderIdAvailabilityChangedDelegate != null)
              {
                if (spSH.m_HolderIdAvailabilityChangedDelegate.Equals(handler))
                {
                  m_aEventSinkHelpers.RemoveAt(iIndex);
                  m_ConnectionPoint.Unadvise(spSH.m_dwCookie);
                  // Size is the count before RemoveAt, so a value of 1 means the last sink was
                  // just removed and the connection point is released; with 3 sinks it stays.
                  if (Size <= 1)
                  {
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
                  }
                  // Stopping here avoids indexing the shortened list; a handler with no match
                  // leaves all state unchanged.
                  break;
                }
              }
            }
          }
        }
        finally
        {
          Monitor.Exit(this);
        }
			}

			public ISpecimenHolderIdEvents_EventProvider(object parent)
			{
					// Holds the container weakly; the cast throws if parent lacks
					// IConnectionPointContainer.
					m_wkConnectionPointContainer = new System.WeakReference((IConnectionPointContainer)parent, false);
			}

			public void Dispose()
			{
				lock (this)
				{
					if (m_ConnectionPoint != null)
					{
						foreach (ISpecimenHolderIdEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}
				}
				GC.SuppressFinalize(this);
			}

			private void Init()
			{
        byte[] ccwIidBytes = new byte [] {0x22, 0x42, 0x6b, 0x5e, 0x1e, 0xf7, 0x25, 0x4b, 0xb2, 0x35, 0x83, 0xd, 0xf9,0xf0, 0xf9,0xff};
				System.Runtime.InteropServices.ComTypes.IConnectionPoint ppCP	= null;
				System.Guid iidOfInterfaceToConnectTo							= new System.Guid(ccwIidBytes);
				((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref iidOfInterfaceToConnectTo, out ppCP);
				m_ConnectionPoint												= ppCP;
				m_aEventSinkHelpers												= new ArrayList();
			}

			private System.WeakReference	m_wkConnectionPointContainer;
			private ArrayList				m_aEventSinkHelpers;
			private IConnectionPoint		m_ConnectionPoint;		
	}
}
