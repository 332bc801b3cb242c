/*
 * Holds five settings for non-target particles: scanning strategy, minimum grain size,
 * edge-particle skipping, X-ray spacing and EDS dwell. Serialisation goes through the backing
 * fields. Each property setter raises a change notification only when the value really changes.
 * The constructor sets defaults without raising notifications, and CopyFrom copies another
 * instance through the setters so listeners see each change.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;

namespace Maps.Mineralogy.Plugin.Common.TileSetParameters
{
	/// <summary>
	/// IsReference keeps shared instances shared when an object graph is serialised. The data
	/// contract serialiser does not run the constructor, so Clear's defaults do not apply to
	/// deserialised objects, and any field missing from the data keeps its type default.
	/// </summary>
	[DataContract(IsReference = true)]
    [Serializable]
    public class NonTargetParticleParameters : NoChildParameterSerializedMineralogyParameter, INonTargetParticleParameters, INotifyPropertyChanged
    {
		#region Backing Fields

		/// <summary>
		/// The data members are the fields, not the properties, so deserialising writes them
		/// directly and raises no change notifications.
		/// </summary>
		[DataMember]
        private ScanningStrategy scanningStrategy;
        [DataMember]
        private double minimumGrainSizeInUm;
        [DataMember]
        private bool skipEdgeParticles;
        [DataMember]
        private double xRaySpacingInUm;
        [DataMember]
        private double edsDwellInMs;
        #endregion

        #region Public Properties

        public ScanningStrategy ScanningStrategy
        {
            get
            {
                return scanningStrategy;
            }
            set
            {
                // The comparison is exact, so assigning an equal value, including an identical
                // double, raises no notification.
                if (scanningStrategy != value)
                {
                    scanningStrategy = value;
                    OnPropertyChanged(nameof(ScanningStrategy));
                }
            }
        }

        public double MinimumGrainSizeInUm
        {
            get
            {
                return minimumGrainSizeInUm;
            }
            set
            {
                if (minimumGrainSizeInUm != value)
                {
                    minimumGrainSizeInUm = value;
                    OnPropertyChanged(nameof(MinimumGrainSizeInUm));
                }
            }
        }


        public bool SkipEdgeParticles
        {
            get
            {
                return skipEdgeParticles;
            }
            set
            {
                if (skipEdgeParticles != value)
                {
                    skipEdgeParticles = value;
                    OnPropertyChanged(nameof(SkipEdgeParticles));
                }
            }
        }

        public double XRaySpacingInUm
        {
            get
            {
                return xRaySpacingInUm;
            }
            set
            {
                if (xRaySpacingInUm != value)
                {
                    xRaySpacingInUm = value;
                    OnPropertyChanged(nameof(XRaySpacingInUm));
                }
            }
        }

        public double EDSDwellInMs
        {
            get
            {
                return edsDwellInMs;
            }
            set
            {
                if (edsDwellInMs != value)
                {
                    edsDwellInMs = value;
                    OnPropertyChanged(nameof(EDSDwellInMs));
                }
            }
        }
        #endregion

        #region Constructors

        public NonTargetParticleParameters()
        {
            Clear();
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Defaults are grid scanning, a 3 µm minimum grain, edge particles kept, 8 ms dwell and 10
        /// µm spacing. These pass the validator's lower limits of 1 ms, 1 µm and 0.1 µm. Writing
        /// the fields directly avoids notifications during construction.
        /// </summary>
        private void Clear()
        {
            scanningStrategy = ScanningStrategy.Grid;
            minimumGrainSizeInUm = 3;
            skipEdgeParticles = false;
            edsDwellInMs = 8;
            xRaySpacingInUm = 10;
        }

        /// <summary>
        /// Copies through the setters, so only properties that actually change notify; a null
        /// source throws on the first read, before anything is copied.
        /// </summary>
        public void CopyFrom(INonTargetParticleParameters otherParameters)
        {
            ScanningStrategy = otherParameters.ScanningStrategy;
            MinimumGrainSizeInUm = otherParameters.MinimumGrainSizeInUm;
            SkipEdgeParticles = otherParameters.SkipEdgeParticles;
            EDSDwellInMs = otherParameters.EDSDwellInMs;
            XRaySpacingInUm = otherParameters.XRaySpacingInUm;
        }
        #endregion
    }
}
