using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Welteren.Utils.Common.Databases;

namespace Rendario.Applications.SelveLix.BasicTypes.Models {
    
    
    /// <summary>
    /// Class to record data for each mineral of a particle
    /// </summary>
    [Table("ParticleMineralProperty")]
    public class ParticleMineralProperty {
        
        public ParticleMineralProperty(Particle particle, CompositionalRange compositionalRange, double liberationArea, double liberationAreaCumulative, double liberationPerimeter, double liberationPerimeterCumulative) : 
                this() {
            // If any one figure is NaN, all four become 0, not only the bad one, so the row is
            // never left partly meaningful.
            if (double.IsNaN(liberationArea) 
                        || (double.IsNaN(liberationAreaCumulative) 
                        || (double.IsNaN(liberationPerimeter) || double.IsNaN(liberationPerimeterCumulative)))) {
                const double nanReplacement = 0;
                // This chained assignment sets all four values to nanReplacement.
                liberationPerimeterCumulative = nanReplacement;
                liberationPerimeter = liberationPerimeterCumulative;
                liberationAreaCumulative = liberationPerimeter;
                liberationArea = liberationAreaCumulative;
            }
            // A sequential guid keeps the insert order of new rows in line with the index.
            this.Id = DatabaseGuidFactory.NextSequentialGuid();
            this.ParticleId = particle.Id;
            this.CompositionalRangeId = compositionalRange.Id;
            this.LiberationArea = liberationArea;
            this.LiberationAreaCumulative = liberationAreaCumulative;
            this.LiberationPerimeter = liberationPerimeter;
            this.LiberationPerimeterCumulative = liberationPerimeterCumulative;
        }
        
        /// <summary>
        /// Constructor required by Dapper
        /// </summary>
        protected ParticleMineralProperty() {
        }
        
        /// <summary>
        /// Gets the mineral property guid.
        /// </summary>
        [Key()]
        public virtual System.Guid Id {
            get;
            protected set;
        }
        
        /// <summary>
        /// Gets the Particle Guid.
        /// </summary>
        public virtual System.Guid ParticleId {
            get;
            protected set;
        }
        
        /// <summary>
        /// Gets the compositional range guid.
        /// </summary>
        public virtual System.Guid CompositionalRangeId {
            get;
            protected set;
        }
        
        /// <summary>
        /// Gets the seriesLibArea.
        /// </summary>
        public virtual double LiberationArea {
            get;
            internal set;
        }
        
        /// <summary>
        /// Gets the seriesLibAreaCum.
        /// </summary>
        public virtual double LiberationAreaCumulative {
            get;
            internal set;
        }
        
        /// <summary>
        /// Gets the seriesLibPerim.
        /// </summary>
        public virtual double LiberationPerimeter {
            get;
            internal set;
        }
        
        /// <summary>
        /// Gets the seriesLibPerimCum.
        /// </summary>
        public virtual double LiberationPerimeterCumulative {
            get;
            internal set;
        }
    }
}
