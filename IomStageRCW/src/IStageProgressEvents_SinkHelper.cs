/*
 * Sink that the progress event provider advises; each ProgressChanged call is forwarded with all
 * three arguments to the stored handler, or ignored when none is set.
 */
using System.Runtime.InteropServices;

namespace IomStageRCW
{
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IStageProgressEvents_SinkHelper : IStageProgressEvents
    {
        public void ProgressChanged(int progressId, int progress, string userInformation)
        {
            if (m_ProgressChangedDelegate != null)
            {
                m_ProgressChangedDelegate(progressId, progress, userInformation);
            }
        }

        internal IStageProgressEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_ProgressChangedDelegate = null;
        }
        /// <summary>
        /// Holds the Advise cookie so the provider can Unadvise this sink.
        /// </summary>
        public int m_dwCookie;
        
        public IStageProgressEvents_ProgressChangedEventHandler m_ProgressChangedDelegate;
    }
}
