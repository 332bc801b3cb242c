/*
 * Serializable entry for one named XPS spectrum, with optional project paths to its image and
 * chart. Both paths start as null and stay null until they are set.
 */
using System.Runtime.Serialization;

namespace MapsPlugin.XPS.Manager
{
    [DataContract(IsReference = true)]
    public class XpsSpectrum
    {
        [DataMember]
        private string name;
        [DataMember]
        private string imagePathInProject;
        /// <summary>
        /// Order = 2 serializes the chart path after the name and image path, which have no order.
        /// </summary>
        [DataMember(Order = 2)]
        private string chartPathInProject;

        public XpsSpectrum(string name)
        {
            this.name = name;
            this.imagePathInProject = null;
            this.chartPathInProject = null;
        }

        /// <summary>
        /// The name is fixed at construction; only the two paths can change afterwards.
        /// </summary>
        public string Name
        {
            get { return name; }
            private set { name = value; }
        }

        public string ImagePathInProject
        {
            get { return imagePathInProject; }
            set { imagePathInProject = value; }
        }

        public string ChartPathInProject
        {
            get { return chartPathInProject; }
            set { chartPathInProject = value; }
        }
    }
}
