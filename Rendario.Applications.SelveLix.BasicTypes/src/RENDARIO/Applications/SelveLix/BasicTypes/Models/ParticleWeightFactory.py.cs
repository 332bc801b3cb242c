using System.Collections.Concurrent;
using System.Collections.Generic;
using Rendario.Applications.SelveLix.BasicTypes.Classification;
using Welteren.Utils.Common.System;

namespace Rendario.Applications.SelveLix.BasicTypes.Models {
    
    
    /// <summary>
    /// Class that calculates particle weights while classification runs.
    /// </summary>
    public class ParticleWeightFactory {
        
        /// <summary>
        /// The key is the particle ID; the value is the running composition of that particle.
        /// </summary>
        private readonly ConcurrentDictionary<System.Guid, CurrentParticleCompositionProperty> _particleCompositionData = new ConcurrentDictionary<System.Guid, CurrentParticleCompositionProperty>();
        
        public ParticleWeightFactory() {
        }
        
        /// <summary>
        /// Add to our record of grains; if the iterator is null, do nothing. This is a convienience method 
        /// for use by classification methods primarily, to streamline adding statistics 
        /// data processing.
        /// </summary>
        /// <param name="grainsWithProperties">
        /// The enumerable collection of <see cref="IGrain"/>s.
        /// </param>
        /// <param name="newParticleSizeMetrics">
        /// This is the full enumeration of particle metrics: it will be framed to the particles contained in
        /// grainsWithProperties.
        /// </param>
        public void AddGrainsWithProperties(IEnumerable<IGrain> grainsWithProperties, IEnumerable<ParticleSizeMetrics> newParticleSizeMetrics) {
            if ((grainsWithProperties == null)) {
                return;
            }
            // All grains must be added before size metrics are applied, because metrics are only
            // applied to particles already in the dictionary.
            foreach (IGrain grain in grainsWithProperties) {
                this.AddGrain(grain);
            }
            // A null newParticleSizeMetrics throws here once grains have been processed.
            this.UpdateNewSizeMetrics(newParticleSizeMetrics);
        }
        
        /// <summary>
        /// This adds a particle's composition (on-the fly) to the list.  Typically either this or 
        /// AddGrainsWithProperties is used but not both.
        /// </summary>
        /// <param name="grain">The grain to add.</param>
        public void AddGrain(IGrain grain) {
            System.Guid particleId = grain.ParticleId;
            IGrainProperties properties = grain.Properties;
            double pixelArea = properties.PixelArea;
            double weight = properties.Weight;
            CurrentParticleCompositionProperty currentParticleStatistics = new CurrentParticleCompositionProperty(particleId, pixelArea, weight);
            // The same new instance is either stored as the first entry or merged into the
            // existing entry. Under contention the update delegate can run more than once, and
            // each run adds the grain's area and weight again.
            _particleCompositionData.AddOrUpdate(particleId, currentParticleStatistics, delegate (System.Guid pid, CurrentParticleCompositionProperty existingValue) {
                        existingValue.Add(currentParticleStatistics);
                        return existingValue;
                    });
        }
        
        /// <summary>
        /// Sets up the size metrics for all of the various particles; this should be called every time a 
        /// classification phase finishes running.
        /// </summary>
        /// <param name="newSizeMetrics">The new metrics provided by separation results.</param>
        private void UpdateNewSizeMetrics(IEnumerable<ParticleSizeMetrics> newSizeMetrics) {
            CurrentParticleCompositionProperty currentParticleStatistics;
            foreach (ParticleSizeMetrics newMetric in newSizeMetrics) {
                System.Guid particleGuid = newMetric.ParticleGuid;
                // Metrics for particles that have no grains recorded are ignored, not added.
                if (this._particleCompositionData.TryGetValue(particleGuid, out currentParticleStatistics)) {
                    currentParticleStatistics.UpdateNewMetrics(newMetric);
                }
            }
        }
        
        /// <summary>
        /// Gets the composition information for all of the particles we've calculated information for.
        /// </summary>
        public IEnumerable<ParticleCompositionProperty> SummaryParticleWeights {
            get {
                // The summary is produced lazily over a concurrent dictionary, so grains added
                // while it is being enumerated may or may not be included.
                foreach (KeyValuePair<System.Guid, CurrentParticleCompositionProperty> particle in this._particleCompositionData) {
                    // The background pseudo-particle still collects totals, but it is left out of
                    // the summary.
                    if ((particle.Key != Particle.BackgroundParticleId)) {
                        yield return particle.Value.ToParticleCompositionProperty();
                    }
                }
            }
        }
        
        /// <summary>
        /// The Current Particle Composition Property represents particle area, weight and eventually density
        /// as the classification runs.  It cannot be added to the database until the end.  Most of its
        /// methods are async-friendly, so Interlocked Extensions are used to simulate their effects.
        /// When classification is complete, this will be converted to <see cref="ParticleCompositionProperty"/>,
        /// which is readable only (no setters).
        /// </summary>
        private class CurrentParticleCompositionProperty : IParticleCompositionProperty {
            
            /// <summary>
            /// This is interlocked anytime async execution occurs
            /// </summary>
            private double _pixelArea;
            
            /// <summary>
            /// This is interlocked anytime async execution occurs
            /// </summary>
            private double _weight;
            
            /// <summary>
            /// Creates the running composition of a particle from its first area and weight.
            /// </summary>
            public CurrentParticleCompositionProperty(System.Guid particleId, double pixelAreaMicronsSquare, double weight) {
                this.Id = particleId;
                this._pixelArea = pixelAreaMicronsSquare;
                this._weight = weight;
            }
            
            /// <summary>
            /// Adds the area and weight of <paramref name="other"/> to this instance.
            /// </summary>
            /// <param name="other">A <see cref="CurrentParticleCompositionProperty"/> with the information to add to
            /// this instance.</param>
            public void Add(CurrentParticleCompositionProperty other) {
                // Each field is updated atomically on its own, but area and weight together are
                // not one atomic step, so a reader in between can see a new area with an old
                // weight.
                InterlockedExtensions.Add(ref this._pixelArea, other.PixelArea);
                InterlockedExtensions.Add(ref this._weight, other.Weight);
            }
            
            /// <summary>
            /// This method updates what data we are capable of updating from a downstream separation metrics
            /// calculation.
            /// </summary>
            /// <param name="sizeMetrics">
            /// The size metrics.
            /// </param>
            public void UpdateNewMetrics(ParticleSizeMetrics sizeMetrics) {
                // This throws InvalidOperationException if any of the three metrics has no value.
                this.LongAxis = sizeMetrics.LongAxis.Value;
                this.EquivalentCircleDiameter = sizeMetrics.EquivalentCircleDiameter.Value;
                this.EquivalentEllipseMinorAxis = sizeMetrics.EquivalentEllipseMinorAxis.Value;
            }
            
            /// <summary>
            /// Gets the particle ID associated with this IParticleProperty
            /// </summary>
            public System.Guid Id {
                get;
                private set;
            }
            
            /// <summary>Gets the pixel area of this particle in microns.</summary>
            public double PixelArea {
                get {
                    return this._pixelArea;
                }
            }
            
            /// <summary>
            /// Gets the weight factor of the mineral in micrograms to determine composition
            /// </summary>
            public double Weight {
                get {
                    return this._weight;
                }
            }
            
            /// <summary>
            /// Gets the density factor which should be defined if eqDensity (eq density) is Calculated or Absolute
            /// </summary>
            public double Density {
                get {
                    // Zero area gives Infinity, or NaN when the weight is also zero; for example,
                    // a weight of 6 over an area of 3 gives a density of 2.
                    return this.Weight / this.PixelArea;
                }
            }
            
            /// <summary>Gets the long axis of this particle measured in microns.</summary>
            public double LongAxis {
                get;
                private set;
            }
            
            /// <summary>
            /// Gets the particle's reported EquivalentCircleDiameter, in microns.
            /// </summary>
            public double EquivalentCircleDiameter {
                get;
                private set;
            }
            
            /// <summary>
            /// Gets the particle's reported EquivalentEllipseMinorAxis, in microns.
            /// </summary>
            public double EquivalentEllipseMinorAxis {
                get;
                private set;
            }
            
            public override string ToString() {
                return string.Format("{0},{1}", this._pixelArea, this._weight);
            }
            
            /// <summary>
            /// Returns a "frozen" version of this instance.  This is done after classification is
            /// finished to properly set up the object model.
            /// </summary>
            public ParticleCompositionProperty ToParticleCompositionProperty() {
                // The frozen copy takes the values at the time of the call; later Add calls do not
                // change it.
                return new ParticleCompositionProperty(new FakeParticle(this.Id), this.PixelArea, this.Density, this.Weight, this.LongAxis, this.EquivalentCircleDiameter, this.EquivalentEllipseMinorAxis);
            }
            
            /// <summary>
            /// ToParticleCompositionProperty uses this class that stand in for an actual particle; as this is
            /// only intended to be used to write to the database, I am not going to return actual data.
            /// </summary>
            private class FakeParticle : IParticle {
                
                public FakeParticle(System.Guid id) {
                    this.Id = id;
                }
                
                public System.Guid Id {
                    get;
                }
                
                /// <summary>
                /// I'm not going to return tile set information as it is not an aspect of 
                /// <see cref="ParticleCompositionProperty"/>'s database schema.
                /// </summary>
                public System.Guid TilesetId {
                    get {
                        throw new System.NotImplementedException();
                    }
                }
                
                /// <summary>
                /// I'm not returning region bounds information as it is not part of 
                /// <see cref="ParticleCompositionProperty"/>'s database schema.
                /// </summary>
                public int RegionBounds_MinX {
                    get {
                        throw new System.NotImplementedException();
                    }
                }
                
                /// <summary>
                /// I'm not returning region bounds information as it is not part of 
                /// <see cref="ParticleCompositionProperty"/>'s database schema.
                /// </summary>
                public int RegionBounds_MinY {
                    get {
                        throw new System.NotImplementedException();
                    }
                }
                
                /// <summary>
                /// I'm not returning region bounds information as it is not part of 
                /// <see cref="ParticleCompositionProperty"/>'s database schema.
                /// </summary>
                public int RegionBounds_MaxX {
                    get {
                        throw new System.NotImplementedException();
                    }
                }
                
                /// <summary>
                /// I'm not returning region bounds information as it is not part of 
                /// <see cref="ParticleCompositionProperty"/>'s database schema.
                /// </summary>
                public int RegionBounds_MaxY {
                    get {
                        throw new System.NotImplementedException();
                    }
                }
                
                /// <summary>
                /// I'm not returning region bounds information as it is not part of 
                /// <see cref="ParticleCompositionProperty"/>'s database schema.
                /// </summary>
                public System.Drawing.Rectangle RegionBounds {
                    get {
                        throw new System.NotImplementedException();
                    }
                }
            }
        }
    }
}
