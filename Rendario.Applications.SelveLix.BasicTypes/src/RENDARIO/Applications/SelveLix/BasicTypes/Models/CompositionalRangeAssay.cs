using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Welteren.Utils.Common.Databases;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
	/// <summary>
	/// One assay row per tile set, compositional range and element, keyed by its own sequential
	/// Guid rather than by that triple.
	/// </summary>
	[Table("CompositionalRangeAssay")]
	public class CompositionalRangeAssay
	{

		/// <summary>
		/// Only the range's Id is copied, so compositionalRange must be non-null but is not kept as
		/// a navigation.
		/// </summary>
		public CompositionalRangeAssay(CompositionalRange compositionalRange, Guid tileSetId, int atomicNumber, double percentage)
		{
			this.Id = DatabaseGuidFactory.NextSequentialGuid();
			this.TileSet_Id = tileSetId;
			this.CompositionalRangeId = compositionalRange.Id;
			this.AtomicNumber = atomicNumber;
			this.Percentage = percentage;
		}

		/// <summary>
		/// Parameterless constructor for materialisation from the database; it leaves every key
		/// empty.
		/// </summary>
		public CompositionalRangeAssay() { }

		/// <summary>
		/// Gets the unique identifier of the CompositionAssay.
		/// </summary>
		[Key]
		public virtual Guid Id { get; private set; }

		/// <summary>
		/// Gets or sets the tile set to which the CompositionAssay belongs.
		/// </summary>
		public virtual Guid TileSet_Id { get; private set; }

		/// <summary>
		/// Gets or sets the Compositional Range to which the CompositionAssay belongs.
		/// </summary>
		public virtual Guid CompositionalRangeId { get; private set; }

		/// <summary>
		/// Gets or sets the atomic number of the Compositional Assay.
		/// </summary>
		public virtual int AtomicNumber { get; private set; }

		/// <summary>
		/// Gets or sets the percentage of the atomic number in the Compositional Assay.
		/// </summary>
		public virtual double Percentage { get; private set; }
	}
}
