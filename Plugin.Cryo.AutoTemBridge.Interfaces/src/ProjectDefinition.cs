/*
 * Carries a project snapshot to clients: its guid, name, lock state, its sites and a contract
 * version.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Plugin.Cryo.AutoTemBridge.Interfaces
{
    [DataContract]
    public class ProjectDefinition
    {
        public ProjectDefinition(Guid guid, String name, bool isLocked, List<SiteDefinition> sites)
        {
            this.guid = guid;
            this.name = name;
            this.isLocked = isLocked;
            // The caller's list is kept by reference, not copied, so later changes to it show
            // through Sites.
            this.sites = sites;
            // Every constructed instance reports version 2.0; a deserialized one takes whatever
            // the sender wrote, since the serializer skips constructors.
            version = new Version(2, 0);
        }

        [DataMember] Guid guid;
        public Guid Guid
        {
            get { return guid; }
        }

        [DataMember] String name;
        public String Name
        {
            get { return name; }
        }

        [DataMember(Order = 1)] Version version;
        public Version Version
        {
            get { return version; }
        }

        [DataMember] bool isLocked;
        public bool IsLocked
        {
            get { return isLocked; }
        }

        [DataMember] List<SiteDefinition> sites;
        public List<SiteDefinition> Sites
        {
            get { return sites; }
        }
    }
}
