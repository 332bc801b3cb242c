/*
 * Routes .NET ProgressChanged subscriptions through a COM connection point. Adding creates and
 * advises a sink helper that carries the handler and its cookie. Removing unadvises and drops the
 * first sink with an equal delegate, and releases the connection point when none are left. Dispose
 * unadvises every remaining sink, and all three hold the provider's monitor while they run.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace IomStageRCW
{ 


		internal sealed partial class IStageProgressEvents_EventProvider : IDisposable, IStageProgressEvents_Event
		{
			public void add_ProgressChanged(IStageProgressEvents_ProgressChangedEventHandler handler)
			{
        Monitor.Enter(this);
        try
        {
				// Initialized on the first add and again after a final remove or Dispose.
				if (m_ConnectionPoint == null)
					Init();

        // Each add gets a separate sink, so duplicate handlers each receive the event and each
        // need a remove.
        IStageProgressEvents_SinkHelper ShelperObj = new IStageProgressEvents_SinkHelper();
        int iCookieValue = 0;
        m_ConnectionPoint.Advise(ShelperObj, out iCookieValue);
        ShelperObj.m_dwCookie = iCookieValue;
				ShelperObj.m_ProgressChangedDelegate = handler;

        m_aEventSinkHelpers.Add(ShelperObj);
        }
        finally
        {
          Monitor.Exit(this);
        }
			}

			public void remove_ProgressChanged(IStageProgressEvents_ProgressChangedEventHandler handler)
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
              IStageProgressEvents_SinkHelper spSH = (IStageProgressEvents_SinkHelper)m_aEventSinkHelpers[iIndex];
              if (spSH.m_ProgressChangedDelegate != null)
              {
                if (spSH.m_ProgressChangedDelegate.Equals(handler))
                {
                  m_aEventSinkHelpers.RemoveAt(iIndex);
                  m_ConnectionPoint.Unadvise(spSH.m_dwCookie);
                  // Size was read before RemoveAt: 1 means the list is now empty, so the
                  // connection point and list are dropped and a later add calls Init again.
                  if (Size <= 1)
                  {
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
                  }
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

			public IStageProgressEvents_EventProvider(object parent)
			{
					m_wkConnectionPointContainer = new System.WeakReference((IConnectionPointContainer)parent, false);
			}

			public void Dispose()
			{
				lock (this)
				{
					if (m_ConnectionPoint != null)
					{
						// Each stored cookie is unadvised before the connection point itself is
						// released.
						foreach (IStageProgressEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}
				}
				GC.SuppressFinalize(this);
			}

			/// <summary>
			/// If the weakly held container has been collected, Target is null and
			/// FindConnectionPoint throws NullReferenceException before any field is set.
			/// </summary>
			private void Init()
			{
        byte[] ccwIidBytes = new byte [] {0x61, 0xea, 0x5f, 0x2f, 0x70, 0x7, 0x5d, 0x42, 0xb7, 0x54, 0x11, 0xad, 0xfd,0x2f, 0x40, 0x8a};
				IConnectionPoint ppCP											= null;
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
