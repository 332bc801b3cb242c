/*
 * Carries one site image's two normalized coordinates and a metadata string, as returned by
 * GetSiteImageData.
 */
using System.Runtime.Serialization;

namespace Plugin.Cryo.AutoTemBridge.Interfaces
{
    [DataContract]
    public class SiteImageData
    {
        /// <summary>
        /// Values are stored as given, with no range check; deserialization fills the private
        /// fields without running this constructor.
        /// </summary>
        public SiteImageData(double normPosX, double normPosY, string metadata)
        {
            this.normalizedXPos = normPosX;
            this.normalizedYPos = normPosY;
            this.metadata = metadata;
        }

        /// <summary>
        /// The private fields are the serialized members, and the properties are read-only views of
        /// them.
        /// </summary>
        [DataMember] private double normalizedXPos;

        public double NormalizedXPos
        {
            get
            {
                return normalizedXPos;
            }
        }

        [DataMember] private double normalizedYPos;

        public double NormalizedYPos
        {
            get
            {
                return normalizedYPos;
            }
        }

        [DataMember] private string metadata;

        public string Metadata
        {
            get
            {
                return metadata;
            }
        }
    }
}
