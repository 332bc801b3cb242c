/*
 * Project-wide XPS settings: the platter stage offset, the guid of the platter image, and the
 * sample holder. PlatterOffsetReader fills the first two during import. Each setter raises
 * PropertyChanged only when the value changes, and the fields are serialized by data contract.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using Rendario.Applications.Perseus.Base.Types;

namespace MapsPlugin.XPS.Manager
{
	[DataContract(IsReference = true)]
	public class XpsProjectSettings : INotifyPropertyChanged
	{
		[DataMember]
		private Position platterOffset;
		[DataMember]
		private Guid platterImageGuid;
		/// <summary>
		/// Order = 2 places the holder after the members that have no order in the serialized form.
		/// </summary>
		[DataMember(Order = 2)]
		private XpsHolder holder;

		public XpsProjectSettings()
		{
		}

		public Position PlatterOffset
		{
			get { return platterOffset; }
			set
			{
				if (platterOffset != value)
				{
					platterOffset = value;
					OnPropertyChanged("PlatterOffset");
				}
			}
		}

		public Guid PlatterImageGuid
		{
			get { return platterImageGuid; }
			set
			{
				if (platterImageGuid != value)
				{
					platterImageGuid = value;
					OnPropertyChanged("PlatterImageGuid");
				}
			}
		}

		public XpsHolder Holder
		{
			get { return holder; }
			set
			{
				if (holder != value)
				{
					holder = value;
					OnPropertyChanged("Holder");
				}
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		private void OnPropertyChanged(string propertyName)
		{
			// Checked for null so that raising with no subscribers does nothing.
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
