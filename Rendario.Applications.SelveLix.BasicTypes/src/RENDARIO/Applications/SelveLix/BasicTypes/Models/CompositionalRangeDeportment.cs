using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
	/// <summary>
	/// The key is the triple of tile set, atomic number and range, so a second deportment for the
	/// same triple is a duplicate key.
	/// </summary>
	[Table("CompositionalRangeDeportment")]
	public class CompositionalRangeDeportment
	{

		/// <summary>
		/// No Id is generated here because the composite key identifies the row.
		/// </summary>
		public CompositionalRangeDeportment(
			Guid tileSetId,
			int atomicNumber,
			CompositionalRange compositionalRange,
			double percentage)
		{
			this.TileSet_Id = tileSetId;
			this.CompositionalRangeId = compositionalRange.Id;
			this.AtomicNumber = atomicNumber;
			this.Percentage = percentage;
		}

		public CompositionalRangeDeportment() { }

		/// <summary>
		/// Gets or sets the tile set of the deportment.
		/// </summary>
		[Key, Column(Order = 0)]
		public virtual Guid TileSet_Id { get; private set; }

		/// <summary>
		/// Gets or sets the atomic number of the deportment.
		/// </summary>
		[Key, Column(Order = 1)]
		public virtual int AtomicNumber { get; private set; }

		/// <summary>
		/// Gets or sets the compositional range of the deportment.
		/// </summary>
		[Key, Column(Order = 2)]
		public virtual Guid CompositionalRangeId { get; private set; }

		/// <summary>
		/// Gets or sets the percentage of the deportment.
		/// </summary>
		public virtual double Percentage { get; private set; }
	}
}
