/*
 * Serializable pair that links one fiducial to an image, both by guid. The values are set once, in
 * the constructor.
 */
using System;
using System.Runtime.Serialization;

namespace MapsPlugin.XPS.Manager
{
    [DataContract(IsReference = true)]
    public class XpsFiducial
    {
        public XpsFiducial(Guid fiducialGuid, Guid imageGuid)
        {
            this.FiducialGuid = fiducialGuid;
            this.ImageGuid = imageGuid;
        }

        /// <summary>
        /// The auto-properties themselves are the data members, so serialization goes through their
        /// private setters.
        /// </summary>
        [DataMember]
        public Guid FiducialGuid { get; private set; }

        [DataMember]
        public Guid ImageGuid { get; private set; }
    }
}
