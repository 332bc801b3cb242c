/*
 * Data-contract container for one microscope type's part of a holder definition, looked up by type
 * in PhenomHolderDefinition.
 */
namespace Maps.Plugin.Phenom.Manager
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Rendario.Applications.Perseus.Base.Types;

    using Maps.Plugin.Phenom.Manager.Interfaces;
    using Maps.Plugins.Data.Holder;
    using Maps.Plugins.Interfaces;

    [DataContract(IsReference = true)]
    [KnownType(typeof(PhenomFiducialParameters))]
    [KnownType(typeof(PhenomFiducialDefinition))]
    public class PhenomHolderSpecification
    {
        /// <summary>
        /// Nullable so a microscope-specific entry can omit it and PhenomHolderDefinition falls
        /// back to the DEFAULT specification.
        /// </summary>
        [DataMember]
        public Position? HolderOffset { get; set; }

        [DataMember]
        public PhenomFiducialParameters DefaultFiducialParameters { get; set; }

        [DataMember]
        public Dictionary<System.Guid, IFiducialDefition> FiducialDefinitions { get; set; }
    }
}
