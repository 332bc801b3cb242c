/*
 * Stores one mineral-specific property row in the MineralProperty table and links it to its owning
 * Mineral through the Mineral_Id column. Both link setters raise a change notification only when
 * the value differs, and validation is passed up to the mineral.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
	[Table("MineralProperty")]
	public class MineralProperty : MeltetraProperty
	{
		public MineralProperty()
		{
		}

		public MineralProperty(PropertyDescriptor propertyDescriptor) : base(propertyDescriptor)
		{
		}

		[ForeignKey(nameof(MineralId))]
		public virtual Mineral Mineral
		{
			get
			{
				return _mineral;
			}
			set
			{
				if (Equals(_mineral, value))
				{
					return;
				}

				_mineral = value;

				RaisePropertyChanged(nameof(Mineral));
			}
		}

		[Column("Mineral_Id")]
		public virtual Guid MineralId
		{
			get
			{
				return _mineralId;
			}
			protected set
			{
				if (_mineralId == value)
				{
					return;
				}

				_mineralId = value;

				RaisePropertyChanged(nameof(MineralId));
			}
		}

		/// <summary>
		/// Does nothing when no mineral is attached.
		/// </summary>
		public override void ValidateParent()
		{
			if (Mineral != null)
			{
				Mineral.Validate();
			}
		}

		private Mineral _mineral;

		private Guid _mineralId;
	}
}
