/*
 * Fault detail declared by GetSiteImageData and GetSiteImageStream; it serializes only the site
 * guid, which the client reads through SiteGuid.
 */
using System;
using System.Runtime.Serialization;

namespace Plugin.Cryo.AutoTemBridge.Interfaces
{
    [DataContract]
    public class SiteImageNotFoundFault
    {
        [DataMember] private Guid siteGuid;

        public SiteImageNotFoundFault(Guid siteGuid)
        {
            this.siteGuid = siteGuid;
        }

        public Guid SiteGuid
        {
            get
            {
                return siteGuid;
            }
        }
    }
}
