/*
 * Fault detail declared by the three site setters and GetSiteMetadataPath, carrying a site guid as
 * its sole serialized member.
 */
using System;
using System.Runtime.Serialization;

namespace Plugin.Cryo.AutoTemBridge.Interfaces
{
    [DataContract]
    public class SiteNotFoundFault
    {
        [DataMember] private Guid siteGuid;

        public SiteNotFoundFault(Guid siteGuid)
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
