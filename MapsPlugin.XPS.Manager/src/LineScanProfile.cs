/*
 * Serializable record of one line scan profile: its name, fixed at construction, and the
 * project-relative paths of its image and chart, both null until set. Unlike LineScanParameters,
 * its setters raise no change notification.
 */
using System.Runtime.Serialization;

namespace MapsPlugin.XPS.Manager
{
    [DataContract(IsReference = true)]
    public class LineScanProfile
    {
        [DataMember] private string name;
        [DataMember] private string imagePathInProject;
        /// <summary>
        /// Serialized after the members without an Order.
        /// </summary>
        [DataMember(Order = 2)] private string chartPathInProject;

        public LineScanProfile(string name)
        {
            this.name = name;
            this.imagePathInProject = null;
            this.chartPathInProject = null;
        }

        public string Name
        {
            get => name;
            private set => name = value;
        }

        public string ImagePathInProject
        {
            get => imagePathInProject;
            set => imagePathInProject = value;
        }

        public string ChartPathInProject
        {
            get => chartPathInProject;
            set => chartPathInProject = value;
        }
    }
}
