/*
 * Holds the EDS acquisition settings as serializable properties, read and written through the
 * inherited Get and Set. The constructor seeds defaults. CopyFrom takes another instance's values
 * and builds fresh element and color collections, so the two instances never share them. After
 * deserialization, a missing color map is replaced by an empty one.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Maps.Plugin.Phenom.Manager.Types;
using Media = System.Windows.Media;

namespace Maps.Plugin.Phenom.Manager.Acq_parameters
{
    /// <summary>
    /// The KnownType attributes name the concrete types behind the interface-typed properties so
    /// the DataContractSerializer can handle them. IsReference keeps shared object references
    /// intact.
    /// </summary>
    [DataContract(IsReference = true)]
    [KnownType(typeof(List<int>))]
    [KnownType(typeof(Dictionary<int, Media.Color>))]
    [KnownType(typeof(EdsResolutionOption))]
    public class EdsParameters : SerializablePropertiesBase, IEdsParameters
    {
        public bool PerformEdsAcquisition
        {
            get => Get<bool>();
            set => Set(value);
        }
        public double EdsDwellTimeInMilliseconds
        {
            get => Get<double>();
            set => Set(value);
        }
        public EdsResolutionOption EdsResolutionOption
        {
            get => Get<EdsResolutionOption>();
            set => Set(value);
        }
        public IList<int> Elements
        {
            get => Get<IList<int>>();
            set => Set(value);
        }
        public IDictionary<int, Media.Color> ElementColors
        {
            get => Get<IDictionary<int, Media.Color>>();
            set => Set(value);
        }
        
        public EdsParameters()
        {
            // Defaults are no EDS acquisition, a 1 ms dwell, Eighth resolution, and an empty
            // element list and color map.
            PerformEdsAcquisition = false;
            EdsDwellTimeInMilliseconds = 1;
            EdsResolutionOption = EdsResolutionOption.Eighth;
            Elements = new List<int>();
            ElementColors = new Dictionary<int, Media.Color>();
        }

        public void CopyFrom(IEdsParameters otherEdsParameters)
        {
            PerformEdsAcquisition = otherEdsParameters.PerformEdsAcquisition;
            EdsDwellTimeInMilliseconds = otherEdsParameters.EdsDwellTimeInMilliseconds;
            EdsResolutionOption = otherEdsParameters.EdsResolutionOption;
            // A null Elements or ElementColors on the source makes ToList or ToDictionary throw
            // ArgumentNullException.
            Elements = otherEdsParameters.Elements.ToList();
            ElementColors = otherEdsParameters.ElementColors.ToDictionary(kv => kv.Key, kv => kv.Value);
        }

        /// <summary>
        /// DataContractSerializer does not run constructors, so an old file without ElementColors
        /// would otherwise leave it null.
        /// </summary>
        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            if (ElementColors == null)
            {
                ElementColors = new Dictionary<int, Media.Color>();
            }
        }
    }
}
