/*
 * Per-layer data for an ROI annotation: its position, a plane index and spacing, and the name of
 * an image layer. The DataMember attributes sit on the fields, so the field names are the
 * serialized names. Each property setter raises a change notification only when the value actually
 * differs.
 */
using Rendario.Applications.Perseus.Base.Types;
using System;
using System.Runtime.Serialization;

namespace Plugin.Cryo.Manager
{
	/// <summary>
	/// This class holds the cryo CLEM specific data for an annotation layer.
	/// </summary>
	[Serializable]
	[DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Rendario.Applications.Perseus.Plugin.Cryo.Manager", IsReference = true)]
	[KnownType(typeof(SiteTimelineNote))]
	[KnownType(typeof(SiteTimelineFile))]
	public class RoiParameters : CryoLayerParameters, ILayerPlaneInfo
	{
		[DataMember]
		Position roiPosition;

		[DataMember]
		int planeIndex;

		[DataMember]
		Length planeSpacing;

		/// <summary>
		/// Members without an Order are written first, in alphabetical order, so imageLayerName
		/// with Order 2 follows planeIndex, planeSpacing and roiPosition.
		/// </summary>
		[DataMember(Order = 2)]
		string imageLayerName;
		
		public RoiParameters() : base()
		{
		}

		public override Guid PluginGuid => PluginGuidHolder.Guid;

		public Position RoiPosition
		{
			get
			{
				return roiPosition;
			}
			set
			{
				if (roiPosition != value)
				{
					roiPosition = value;
					OnPropertyChanged("RoiPosition");
				}
			}
		}

		public int PlaneIndex
		{
			get
			{
				return planeIndex;
			}
			set
			{
				if (planeIndex != value)
				{
					planeIndex = value;
					OnPropertyChanged("PlaneIndex");
				}
			}
		}

		public Length PlaneSpacing
		{
			get
			{
				return planeSpacing;
			}
			set
			{
				if (planeSpacing != value)
				{
					planeSpacing = value;
					OnPropertyChanged("PlaneSpacing");
				}
			}
		}
		public string ImageLayerName
		{
			get
			{
				return imageLayerName;
			}
			set
			{
				if (imageLayerName != value)
				{
					imageLayerName = value;
					OnPropertyChanged("ImageLayerName");
				}
			}
		}
	}
}
