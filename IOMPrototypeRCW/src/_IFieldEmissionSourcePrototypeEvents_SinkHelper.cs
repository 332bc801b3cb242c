/*
 * Receives the COM source's event calls for one subscription and forwards each call to the .NET
 * delegate stored for it. The provider creates one sink per added handler and sets one delegate
 * field. It also records the Advise cookie, so that removal or Dispose can unadvise the sink.
 */
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

namespace IOMPrototypeRCW
{
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden), ClassInterfaceAttribute(ClassInterfaceType.None)]
    public sealed class _IFieldEmissionSourcePrototypeEvents_SinkHelper : _IFieldEmissionSourcePrototypeEvents
    {
        /// <summary>
        /// Set by the provider right after Advise, and passed back to Unadvise.
        /// </summary>
        public int m_dwCookie;
        public _IFieldEmissionSourcePrototypeEvents_BeginMaximizeGunlensIntensityEventHandler m_BeginMaximizeGunlensIntensityDelegate;
        public _IFieldEmissionSourcePrototypeEvents_MaximizeGunlensIntensityCompletedEventHandler m_MaximizeGunlensIntensityCompletedDelegate;
        public void BeginMaximizeGunlensIntensity(double gunlensValue)
        {
            // An event whose delegate is null, including one fired before the provider sets it, is
            // ignored without error.
            if (this.m_BeginMaximizeGunlensIntensityDelegate != null)
            {
                this.m_BeginMaximizeGunlensIntensityDelegate(gunlensValue);
                return;
            }
            return;
        }

        public void MaximizeGunlensIntensityCompleted(double gunlensValue)
        {
            if (this.m_MaximizeGunlensIntensityCompletedDelegate != null)
            {
                this.m_MaximizeGunlensIntensityCompletedDelegate(gunlensValue);
                return;
            }
            return;
        }

        /// <summary>
        /// Internal, so only code in this assembly creates sinks.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1807:AvoidUnnecessaryStringCreation", MessageId = "_IFieldEmissionSourcePrototypeEvents_EventProvider")]
        internal _IFieldEmissionSourcePrototypeEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_BeginMaximizeGunlensIntensityDelegate = null;
            this.m_MaximizeGunlensIntensityCompletedDelegate = null;
            return;
        }
    }
}
