/*
 * Receives callbacks from a COM event source through the IControlItemFloatEvents interface and
 * passes each one to a .NET delegate. Each callback method has its own public delegate field, and
 * each method reads only that field. A callback whose field is null returns without doing
 * anything. The callbacks keep no state between calls, so the only state is the delegate fields
 * and the cookie field, which code in this assembly sets after it creates the sink.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace Rendario.XT.Common.gen
{
// *********************************************************************//
// Definition for event: IControlItemFloatEvents
// *********************************************************************//
     [TypeLibType(TypeLibTypeFlags.FHidden)]
     [ClassInterface(ClassInterfaceType.None)]
     public sealed class IControlItemFloatEvents_SinkHelper : IControlItemFloatEvents
     {
          /// <summary>
          /// Every delegate field starts null, so a sink with only one field set ignores every
          /// callback except that one.
          /// </summary>
          public IControlItemFloatEvents_OnFinishedEventHandler m_OnFinishedDelegate = null;
          public IControlItemFloatEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate = null;
          public IControlItemFloatEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate = null;
          public IControlItemFloatEvents_OnValueChangedEventHandler m_OnValueChangedDelegate = null;
          public IControlItemFloatEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate = null;
          public IControlItemFloatEvents_OnMeasuredValueChangedEventHandler m_OnMeasuredValueChangedDelegate = null;
          public IControlItemFloatEvents_OnLogicalLimitsChangedEventHandler m_OnLogicalLimitsChangedDelegate = null;
          public IControlItemFloatEvents__OnHysteresisChangedEventHandler m__OnHysteresisChangedDelegate = null;
          public IControlItemFloatEvents_OnErrorEventHandler m_OnErrorDelegate = null;
          public IControlItemFloatEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate = null;
          public IControlItemFloatEvents__OnSensitivityChangedEventHandler m__OnSensitivityChangedDelegate = null;
          /// <summary>
          /// Starts at 0 and is neither set nor read by this class itself.
          /// </summary>
          public int m_dwCookie = 0;
          /// <summary>
          /// Internal, so only code in this assembly can create a sink; all delegates are null
          /// right after construction.
          /// </summary>
          internal IControlItemFloatEvents_SinkHelper()
          {
          }
          public void OnFinished()
          {
               // Skipping the call when no handler is set lets the event source raise any event on
               // this sink without throwing.
               if ( null != m_OnFinishedDelegate )
               {
                    m_OnFinishedDelegate();
               }
          }
          public void OnControllableChanged(bool aActual)
          {
               if ( null != m_OnControllableChangedDelegate )
               {
                    m_OnControllableChangedDelegate( aActual );
               }
          }
          public void OnAbortableChanged(bool aActual)
          {
               if ( null != m_OnAbortableChangedDelegate )
               {
                    m_OnAbortableChangedDelegate( aActual );
               }
          }
          public void OnValueChanged(double aActual)
          {
               if ( null != m_OnValueChangedDelegate )
               {
                    m_OnValueChangedDelegate( aActual );
               }
          }
          public void OnTargetValueChanged(double aActual)
          {
               if ( null != m_OnTargetValueChangedDelegate )
               {
                    m_OnTargetValueChangedDelegate( aActual );
               }
          }
          public void OnMeasuredValueChanged(double aActual)
          {
               if ( null != m_OnMeasuredValueChangedDelegate )
               {
                    m_OnMeasuredValueChangedDelegate( aActual );
               }
          }
          /// <summary>
          /// Both bounds go to the delegate unchanged and in the same order, min then max; for
          /// example, (0.0, 10.0) reaches the handler as (0.0, 10.0).
          /// </summary>
          public void OnLogicalLimitsChanged(double aMin, double aMax)
          {
               if ( null != m_OnLogicalLimitsChangedDelegate )
               {
                    m_OnLogicalLimitsChangedDelegate( aMin,  aMax );
               }
          }
          /// <summary>
          /// Works like the other callbacks, but uses the field with the doubled underscore,
          /// m__OnHysteresisChangedDelegate.
          /// </summary>
          public void _OnHysteresisChanged(double aActual)
          {
               if ( null != m__OnHysteresisChangedDelegate )
               {
                    m__OnHysteresisChangedDelegate( aActual );
               }
          }
          /// <summary>
          /// The error code goes to the handler as the same int value, with no mapping or checks.
          /// </summary>
          public void OnError(int errorcode)
          {
               if ( null != m_OnErrorDelegate )
               {
                    m_OnErrorDelegate( errorcode );
               }
          }
          public void _OnSynchronizedChanged(bool aActual)
          {
               if ( null != m__OnSynchronizedChangedDelegate )
               {
                    m__OnSynchronizedChangedDelegate( aActual );
               }
          }
          /// <summary>
          /// Like the two other underscore callbacks, this one forwards only when
          /// m__OnSensitivityChangedDelegate is set.
          /// </summary>
          public void _OnSensitivityChanged(double aActual)
          {
               if ( null != m__OnSensitivityChangedDelegate )
               {
                    m__OnSensitivityChangedDelegate( aActual );
               }
          }
     }

} // Rendario.XT.Common.gen
