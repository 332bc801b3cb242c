/*
 * Lets the user search the mineral choices and pick one to add as a BSE search range. The
 * constructor wraps every choice from the choice service in a PhaseOptionViewModel. Typing into
 * SearchValue runs each option's own Filter and rebuilds FilteredElementsAndMinerals from the
 * options left visible. Setting SelectedMineral re-evaluates AddRangeCommand, which raises
 * RangeAdded with the chosen model and then sets IsClosing, firing Closing.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Rendario.Applications.Perseus.Base.Interfaces;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using Maps.Plugins.Interfaces;
using Maps.Plugins.ViewModels;

namespace Maps.Mineralogy.Plugin.Controls.AddBseSearchRange
{
	public class AddBseSearchRangeViewModel : ViewModelBase, IClosing
	{
		/// <summary>
		/// Full option list, built once in the constructor; filtering never removes items from it,
		/// it only toggles their Visible flag.
		/// </summary>
		public ObservableCollection<PhaseOptionViewModel> AllElementsAndMinerals { get; private set; }
		private ObservableCollection<PhaseOptionViewModel> filteredElementsAndMinerals;

		public ObservableCollection<PhaseOptionViewModel> FilteredElementsAndMinerals
		{
			get => filteredElementsAndMinerals;
			set
			{
				filteredElementsAndMinerals = value;
				OnPropertyChanged(nameof(FilteredElementsAndMinerals));
			}
		}
		private string searchValue = string.Empty;

		public string SearchValue
		{
			get => searchValue;
			set
			{
				// The list is filtered before the field is stored, and an empty or null value
				// returns early there, so the previous filtered list stays as it was.
				UpdateFilteredList(value);
				searchValue = value;
				OnPropertyChanged(nameof(SearchValue));
			}
		}
		public IMapsCommand AddRangeCommand { get; }

		private PhaseOptionViewModel selectedMineral;

		public PhaseOptionViewModel SelectedMineral
		{
			get => selectedMineral;
			set
			{
				selectedMineral = value;
				OnPropertyChanged(nameof(SelectedMineral));
				OnPropertyChanged(nameof(SelectedMineralName));
				AddRangeCommand.RaiseCanExecuteChanged();
			}
		}

		public string SelectedMineralName => selectedMineral?.Name;

		public AddBseSearchRangeViewModel(IBseCalibrationMineralChoiceService bseCalibrationMineralChoiceService)
		{
			// Each choice is copied into a new MineralBseCalibration carrying only its name and
			// chemical formula.
			var allMineralChoices = bseCalibrationMineralChoiceService.GetAllMineralChoices().Select(x => new MineralBseCalibration { MineralName = x.Name, ChemicalFormula = x.ChemicalFormula });
			AllElementsAndMinerals = new ObservableCollection<PhaseOptionViewModel>(allMineralChoices.Select(x => new PhaseOptionViewModel(x)));
			FilteredElementsAndMinerals = new ObservableCollection<PhaseOptionViewModel>();

			AddRangeCommand = new MapsCommand(AddRange, p => SelectedMineral != null, nameof(AddRangeCommand));
		}

		private void AddRange(object obj)
		{
			// RangeAdded is raised before IsClosing changes, so handlers receive the selection
			// while the view is still open.
			RangeAdded?.Invoke(this, new AddNewRangeEventArgs(SelectedMineral.GetModel()));
			IsClosing = true;
		}

		public event EventHandler<AddNewRangeEventArgs> RangeAdded;

		private void UpdateFilteredList(string filter)
		{
			if (string.IsNullOrEmpty(filter))
			{
				return;
			}

			var filteredList = new System.Collections.Generic.List<PhaseOptionViewModel>();

			foreach (var item in AllElementsAndMinerals)
			{
				item.Filter(filter);

				if (item.Visible)
				{
					filteredList.Add(item);
				}
			}

			// A new collection is assigned rather than editing the old one, so the setter raises a
			// single change notification.
			FilteredElementsAndMinerals = new ObservableCollection<PhaseOptionViewModel>(filteredList);
		}
		private bool isClosing;

		public bool IsClosing
		{
			get
			{
				return isClosing;
			}
			private set
			{
				if (isClosing != value)
				{
					isClosing = value;

					if (Closing != null)
					{
						Closing(this, EventArgs.Empty);
					}

					OnPropertyChanged(nameof(IsClosing));
				}
			}
		}

		public event EventHandler Closing;

		public void SetClosed()
		{
		}
	}
}  
