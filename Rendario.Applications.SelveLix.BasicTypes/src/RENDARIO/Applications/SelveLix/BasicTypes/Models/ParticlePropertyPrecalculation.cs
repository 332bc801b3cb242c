	using System;
	using System.ComponentModel.DataAnnotations;
	using Welteren.Utils.Common;
	using Welteren.Utils.Common.Databases;

	namespace Rendario.Applications.SelveLix.BasicTypes.Models
	{
		/// <summary>
		/// Liberation values of one compositional range within one particle, stored as precomputed
		/// figures keyed by a sequential Guid.
		/// </summary>
		public class ParticlePropertyPrecalculation
		{
			/// <summary>
			/// Both particle and compositionalRange must be non-null; only their Ids are kept.
			/// </summary>
			public ParticlePropertyPrecalculation(
				Particle particle,
				CompositionalRange compositionalRange,
				double liberationWeightPercent,
				double liberationPerimeterPercent)
			{
				Id = DatabaseGuidFactory.NextSequentialGuid();
				ParticleId = particle.Id;
				CompositionalRangeId = compositionalRange.Id;
				LiberationWeightPercent = liberationWeightPercent;
				LiberationPerimeterPercent = liberationPerimeterPercent;
			}

			/// <summary>
			/// Parameterless constructor for materialisation; all values stay at their defaults.
			/// </summary>
			public ParticlePropertyPrecalculation()
			{
			}

			/// <summary>
			/// Gets or sets The unique Identifier for this instance
			/// </summary>
			[Key]
			public virtual Guid Id { get; private set; }

			/// <summary>
			/// Gets or sets Unique ID of the Particle the compositional range belongs to
			/// </summary>
			public virtual Guid ParticleId { get; private set; }

			/// <summary>
			/// Gets or sets Unique ID of the CompositionalRange the compositional range belongs to
			/// </summary>
			public virtual Guid CompositionalRangeId { get; private set; }

			/// <summary>
			/// Gets or sets a LiberationWeightPercent the liberation weight of the CompositionalRange in the particle
			/// </summary>
			public virtual double LiberationWeightPercent { get; private set; }

			/// <summary>
			/// Gets or sets a LiberationPerimeterPercent the liberation perimeter of the CompositionalRange in the particle
			/// </summary>
			public virtual double LiberationPerimeterPercent { get; private set; }
		}
	}
