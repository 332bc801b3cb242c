using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Welteren.Utils.Common.Databases;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
	/// <summary>
	/// Model class to represent the Fiducial table in the database.
	/// </summary>
	[Table("Fiducials")]
	public class Fiducial
	{
		/// <summary>
		/// Obsolete so new instances come from Create; the data layer still needs this constructor.
		/// </summary>
		[Obsolete]
		protected Fiducial() { }

		#region Static Methods

		/// <summary>
		/// Creates a new Fiducial instance.
		/// </summary>
		/// <returns>Returns a new Fiducial instance</returns>
		public static Fiducial Create(Guid tileSetId, string name, double x, double y, double z, double r, double t)
		{
			// Every coordinate is set here, even though the properties allow null for rows loaded
			// from the database.
			return new Fiducial
			{
				Id = DatabaseGuidFactory.NextSequentialGuid(),
				TileSetId = tileSetId,
				Name = name,
				X = x,
				Y = y,
				Z = z,
				R = r,
				T = t
			};
		}

		#endregion

		/// <summary>
		/// Gets or sets the unique identifier of the Fiducial.
		/// </summary>
		public virtual Guid Id { get; protected set; }

		/// <summary>
		/// Gets or sets the TileSet to which this Fiducial belongs.
		/// </summary>
		public virtual Guid TileSetId { get; protected set; }

		/// <summary>
		/// Gets or sets the name of the Fiducial.
		/// </summary>
		public virtual string Name { get; protected set; }

		/// <summary>
		/// Gets or sets the X position (in the stage coordinate system) where the Fiducial was first observed.
		/// </summary>
		public virtual double? X { get; protected set; }

		/// <summary>
		/// Gets or sets the Y position (in the stage coordinate system) where the Fiducial was first observed.
		/// </summary>
		public virtual double? Y { get; protected set; }

		/// <summary>
		/// Gets or sets the Z position (in the stage coordinate system) where the Fiducial was first observed.
		/// </summary>
		public virtual double? Z { get; protected set; }

		/// <summary>
		/// Gets or sets the R position (in the stage coordinate system) where the Fiducial was first observed.
		/// </summary>
		public virtual double? R { get; protected set; }

		/// <summary>
		/// Gets or sets the T position (in the stage coordinate system) where the Fiducial was first observed.
		/// </summary>
		public virtual double? T { get; protected set; }
	}
}
