using Maps.Plugins.Data.Job;
using System.Runtime.Serialization;

namespace Maps.Plugin.Phenom.Manager.Jobs
{
    /// <summary>
    /// A base job for Phenom's acquisition jobs, provides basic binding to WPF
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(JobBase))]
    public class AcquisitionJobBase : JobBase
    {
    }
}
