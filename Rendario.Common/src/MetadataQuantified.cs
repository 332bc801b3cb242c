using System;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace Rendario.Common.Metadata
{
    /// <summary>
    /// The metadata of an acquired image, with its values in units.
    /// </summary>
    [DataContract(Name = "Metadata", Namespace = "")]
    public class MetadataQuantified
    {
        [DataMember(EmitDefaultValue = false)]
        public AcquisitionMetadata Acquisition { get; set; }

        /// <summary>
        /// The metadata as XML text.
        /// </summary>
        public string Serialize()
        {
            var text = new StringBuilder();
            using (var writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                new DataContractSerializer(typeof(MetadataQuantified)).WriteObject(writer, this);
            }
            return text.ToString();
        }
    }

    [DataContract(Name = "Acquisition", Namespace = "")]
    public class AcquisitionMetadata
    {
        [DataMember(EmitDefaultValue = false)]
        public DateTime? AcquisitionDatetime { get; set; }
    }

    /// <summary>
    /// A stage position in the metadata: X, Y, Z in meters, rotation and the two tilts in radians.
    /// </summary>
    [DataContract(Namespace = "")]
    public class StagePosition
    {
        public StagePosition(double x, double y, double z, double r, double alphaTilt, double betaTilt)
        {
            X = x;
            Y = y;
            Z = z;
            R = r;
            AlphaTilt = alphaTilt;
            BetaTilt = betaTilt;
        }

        [DataMember] public double X { get; set; }
        [DataMember] public double Y { get; set; }
        [DataMember] public double Z { get; set; }
        [DataMember] public double R { get; set; }
        [DataMember] public double AlphaTilt { get; set; }
        [DataMember] public double BetaTilt { get; set; }
    }
}
