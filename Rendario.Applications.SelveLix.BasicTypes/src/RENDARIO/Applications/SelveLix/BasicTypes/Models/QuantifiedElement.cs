using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Welteren.Utils.Common;

	namespace Rendario.Applications.SelveLix.BasicTypes.Models
	{
		/// <summary>
		/// One row per measured point and element; the point's Id serves as both key part and
		/// foreign key.
		/// </summary>
		[Table("ElementalClassificationRecords")]
		public class QuantifiedElement
		{

			public QuantifiedElement(MeasuredPoint measuredPoint, int element, double concentration)
			{
				// The key is taken from measuredPoint, so it must be non-null.
				this.Id = measuredPoint.Id;
				this.MeasuredPoint = measuredPoint;
				this.Element = element;
				// Rounded to three decimals, e.g. 0.12345 becomes 0.123.
				this.Concentration = System.Math.Round(1000 * concentration) / 1000;
			}

			protected QuantifiedElement() { }

			/// <summary>
			/// Gets or sets the identifier of the measured point.
			/// </summary>
			[Key, Column(Order = 0)]
			public virtual Guid Id { get; protected set; }

			[ForeignKey("Id")]
			public virtual MeasuredPoint MeasuredPoint { get; protected set; }

			/// <summary>
			/// Gets or sets the atomic number of the element.
			/// </summary>
			[Key, Column(Order = 1)]
			public virtual int Element { get; protected set; }

			/// <summary>
			/// Gets or sets the concentration of the element.
			/// </summary>
			public virtual double Concentration { get; protected set; }
		}
	}
