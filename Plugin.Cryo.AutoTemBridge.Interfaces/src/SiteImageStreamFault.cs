/*
 * Fault detail declared only by GetSiteImageStream, carrying the affected site's guid as its sole
 * serialized member.
 */
using System;
using System.Runtime.Serialization;

namespace Plugin.Cryo.AutoTemBridge.Interfaces
{
    [DataContract]
    public class SiteImageStreamFault
    {
        [DataMember] private Guid siteGuid;

        public SiteImageStreamFault(Guid siteGuid)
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
