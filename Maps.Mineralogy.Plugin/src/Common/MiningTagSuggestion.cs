/*
 * Pairs a MiningTag with a suggested string value as a serialisable data contract. IsReference
 * keeps a shared tag or suggestion as one object when a graph is serialised.
 */
using System.Data.Entity;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Database;
using Rendario.Applications.SelveLix.Database.Fluent;
using Maps.Mineralogy.Plugin.Common.Interfaces;

namespace Maps.Mineralogy.Plugin.Common
{
    using System.Runtime.Serialization;

    using SelveLixModel;

    [DataContract(IsReference = true)]
    public class MiningTagSuggestion 
    {
        [DataMember]
        public MiningTag Tag { get; set; }
        [DataMember]
        public string Value { get; set; }

        public MiningTagSuggestion()
        {
        }

        /// <summary>
        /// Neither argument is checked, so a null tag or value is stored as given.
        /// </summary>
        public MiningTagSuggestion(MiningTag tag, string value)
        {
            Tag = tag;
            Value = value;
        }
    }
}
