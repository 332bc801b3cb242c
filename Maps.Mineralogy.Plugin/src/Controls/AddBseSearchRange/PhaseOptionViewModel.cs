/*
 * Wraps one mineral calibration as a selectable option, exposing its name and a Visible flag that
 * Filter sets by a case-insensitive substring match.
 */
using System;
using Maps.Mineralogy.Plugin.Common;
using Maps.Plugins.ViewModels;

namespace Maps.Mineralogy.Plugin.Controls.AddBseSearchRange
{
	public class PhaseOptionViewModel : ViewModelBase
	{
		private readonly MineralBseCalibration mineralBseCalibration;
		private readonly string lowerCaseName;

		public string Name => mineralBseCalibration.MineralName;

		private bool visible = true;

		public bool Visible
		{
			get => visible;
			set
			{
				if (visible != value)
				{
					visible = value;
					OnPropertyChanged(nameof(Visible));
				}
			}
		}

		public PhaseOptionViewModel(MineralBseCalibration mineralBseCalibration)
		{
			this.mineralBseCalibration = mineralBseCalibration;
			// Lower-cased once here so Filter only has to lower the search text; for example, the
			// name "Quartz" matches the filter "QU".
			lowerCaseName = Name.ToLower();
		}

		public void Filter(string filterValue)
		{
			// An empty or null filter shows the option.
			if (string.IsNullOrEmpty(filterValue) ||
				lowerCaseName.Contains(filterValue.ToLower()))
			{
				Visible = true;
				return;
			}

			Visible = false;
		}

		public MineralBseCalibration GetModel()
		{
			return mineralBseCalibration;
		}
	}
}  
