/*
 * Serializable description of a sample holder, made up of its guid and its fiducials.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace MapsPlugin.XPS.Manager
{
    [DataContract(IsReference = true)]
    public class XpsHolder
    {
        [DataMember]
        private List<XpsFiducial> fiducials;

        public XpsHolder(Guid holderGuid, IEnumerable<XpsFiducial> fiducials)
        {
            this.HolderGuid = holderGuid;
            // The given fiducials are copied into a list of the holder's own, so later changes to
            // the caller's collection do not reach it. A null sequence throws.
            this.fiducials = new List<XpsFiducial>(fiducials);
        }

        [DataMember]
        public Guid HolderGuid { get; private set; }
        public IEnumerable<XpsFiducial> Fiducials
        {
            get { return this.fiducials; }
        }
    }
}
