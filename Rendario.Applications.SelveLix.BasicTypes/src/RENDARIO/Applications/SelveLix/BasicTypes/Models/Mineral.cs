/*
 * Represents a mineral with its properties, element components, solid solutions, categories,
 * reference spectra and rule sets, each collection created once in the constructor. The display
 * name comes from the category in the "Dana classification" grouping, and the parent chain of that
 * category gives the mineral, group and class levels. ComponentsValidation checks the chemistry
 * total and that some component passes IsEdsFriendly, and SpectraValidation rejects synthetic
 * spectra. HasErrors and GetErrorsAndWarnings merge this object's results with those of its
 * components, spectra and properties, and each component in turn merges its elemental variations.
 * Helpers look up a spectrum by system configuration, add a property descriptor and build an
 * atomic-number-keyed chemistry map.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes.Models.Validation;
using Welteren.BasicTypes.Models.Mineral;
using Welteren.Utils.Common.Validation;
using System.Collections.ObjectModel;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
	[Table("Mineral")]
	public class Mineral : DataModelValidationBase, MineralId.IIdSource
	{
		/// <summary>
		/// Only used while writing the cached name.
		/// </summary>
		private readonly object _objLock = new object();

		/// <summary>
		/// An empty string means "not cached yet".
		/// </summary>
		private string _cachedMineralName = string.Empty;

		public Mineral()
			: base()
		{
			// All collections are get-only and start empty, so callers change their contents and
			// never replace them.
			this.ListProperties = new ObservableCollection<MineralProperty>();
			this.ListComponents = new ObservableCollection<MineralComponent>();
			this.ListSolidSolutions = new ObservableCollection<SolidSolution>();
			this.ListCategories = new List<Category>();
			this.ListSpectrum = new List<MineralReferenceSpectrum>();
			this.ListRuleSets = new ObservableCollection<RuleSet>();
		}

		/// <summary>
		/// A new MineralId is built from this object on every read.
		/// </summary>
		public MineralId Id => new MineralId(this);

		public virtual ObservableCollection<MineralProperty> ListProperties { get; }

		[CustomValidation(typeof(Mineral), "ComponentsValidation")]
		public virtual ObservableCollection<MineralComponent> ListComponents { get; }
		public virtual ObservableCollection<SolidSolution> ListSolidSolutions { get; }
		public virtual List<Category> ListCategories { get; }

		[CustomValidation(typeof(Mineral), "SpectraValidation")]
		public virtual List<MineralReferenceSpectrum> ListSpectrum { get; }
		public virtual ObservableCollection<RuleSet> ListRuleSets { get; }

		private bool _traceMineral;

		public virtual bool TraceMineral
		{
			get { return this._traceMineral; }
			set
			{
				if(this._traceMineral == value)
				{
					return;
				}

				this._traceMineral = value;
				this.RaisePropertyChanged(nameof(this.TraceMineral));
			}
		}

		private bool _longAcquisition;

		public virtual bool LongAcquisition
		{
			get { return this._longAcquisition; }
			set
			{
				if(this._longAcquisition == value)
				{
					return;
				}

				this._longAcquisition = value;
				this.RaisePropertyChanged(nameof(this.LongAcquisition));
			}
		}

		public string Name
		{
			get
			{
				return this.DanaVarietyCategory != null ? this.DanaVarietyCategory.Name : string.Empty;
			}
		}

		public string NameCached
		{
			get
			{
				// Once a non-empty name is cached it stays fixed even if the categories change
				// later; an empty Name is never cached, so it is read again on every call.
				if(this._cachedMineralName != string.Empty)
				{
					return this._cachedMineralName;
				}

				lock(this._objLock)
				{
					this._cachedMineralName = this.Name;
					return this._cachedMineralName;
				}
			}
		}

		[NotMapped]
		public Category DanaVarietyCategory => this.ListCategories.SingleOrDefault(x => x.Level.MineralGrouping.Name == "Dana classification");

		[NotMapped]
		public Category DanaMineralCategory => this.DanaVarietyCategory?.CategoryParent ?? null;

		[NotMapped]
		public Category DanaGroupCategory => this.DanaVarietyCategory?.CategoryParent?.CategoryParent ?? null;

		[NotMapped]
		public Category DanaClassCategory => this.DanaVarietyCategory?.CategoryParent?.CategoryParent?.CategoryParent ?? null;

		[NotMapped]
		public bool HasComposition => Id != MineralId.Porosity;

		private int _position;

		public int Position
		{
			get { return this._position; }
			set
			{
				if(this._position == value)
				{
					return;
				}

				this._position = value;
				this.RaisePropertyChanged(nameof(this.Position));
			}
		}

		/// <summary>
		/// A child's error makes the mineral report errors too.
		/// </summary>
		public override bool HasErrors => base.HasErrors || this.ListProperties.Any(x => x.HasErrors) || this.ListComponents.Any(x => x.HasErrors) ||
										  this.ListSpectrum.Any(x => x.HasErrors);

		[NotMapped]
		public bool IsBuiltIn => this.Id.AsGuid == BusinessConstants.PorosityMineralId;

		public static ValidationResult ComponentsValidation(IEnumerable<MineralComponent> componentsEnumerable, ValidationContext context)
		{
			var mineral = (Mineral)context.ObjectInstance;
			if(!mineral.HasComposition)
			{
				return ValidationResult.Success;
			}

			var components = componentsEnumerable.ToList();
			var messages = new List<ValidationMessage>();
			// Components without a percentage count as 0 in the total.
			double totalWeight = components.Sum(c => c.Percentage ?? 0);
			if(!MineralElementValidation.IsTotalWeightValid(totalWeight))
			{
				messages.Add(new ValidationMessage(
					MessageType.Error,
					context.ObjectInstance,
					context.MemberName,
					$"Mineral {mineral.Name} is invalid: The Chemistry should sum up to 100% ±2% (actual sum {totalWeight})"
				));
			}
			else if(!components.Any(mc => mc.IsEdsFriendly()))
			{
				messages.Add(new ValidationMessage(
					MessageType.Error,
					context.ObjectInstance,
					context.MemberName,
					$"Mineral {mineral.Name} is invalid: Composed entirely of unclassifiable elements"
				));
			}

			if(messages.Any())
			{
				// show all front-end relevant validation results on a given aggregated validation result
				return new AggregateValidationResult(messages);
			}

			// everything is okay, return success
			return ValidationResult.Success;
		}

		public static ValidationResult SpectraValidation(IEnumerable<MineralReferenceSpectrum> spectraList, ValidationContext context)
		{
			var messages = new List<ValidationMessage>();
			// A null list has nothing to check and passes.
			if(spectraList != null)
			{
				if(spectraList.Any(s => s.SpectrumType == MineralReferenceSpectrum.Type.Synthetic))
				{
					messages.Add(new ValidationMessage(
							MessageType.Error,
							context.ObjectInstance,
							context.MemberName,
							$"Mineral {((Mineral)context.ObjectInstance).Name} has synthetic spectra"
						));
				}
			}

			if(messages.Any())
			{
				return new AggregateValidationResult(messages);
			}

			return ValidationResult.Success;
		}

		public List<ElementSymbol> GetCurrentComponents()
		{
			// One symbol per component, in list order.
			return this.ListComponents.Select(c => ElementSymbol.Create(c)).ToList();
		}

		public bool TryGetSpectrum(SystemConfiguration systemConfiguration, out MineralReferenceSpectrum spectrum)
		{
			// Matches by SystemConfig.Equals; SingleOrDefault throws if two spectra share a
			// configuration.
			spectrum = this.ListSpectrum.SingleOrDefault(x => x.SystemConfig.Equals(systemConfiguration));

			return spectrum != null;
		}

		public List<SystemConfiguration> GetSystemConfigurations()
		{
			return this.ListSpectrum.Select(x => x.SystemConfig).ToList();
		}

		public void AddNewProperty(PropertyDescriptor propertyDescriptor, bool WithDefaultValue)
		{
			var property = new MineralProperty(propertyDescriptor);
			// Without a default, a Bool property starts as false and every other type keeps the
			// value MineralProperty gives it.
			if(WithDefaultValue)
			{
				property.Value = propertyDescriptor.DefaultValue;
			}
			else
			{
				if(propertyDescriptor.DataType == TypeEnum.Bool)
				{
					property.Value = false;
				}
			}

			this.ListProperties.Add(property);
		}

		#region Traversal through each sub level to determine if it we have any validation errors/warnings

		public override IEnumerable<ValidationMessage> GetErrorsAndWarnings()
		{
			// The concatenation is lazy, so the children are asked for their messages only when
			// the result is enumerated.
			return base.GetErrorsAndWarnings()
				.Concat(this.ListComponents.SelectMany(x => x.GetErrorsAndWarnings()))
				.Concat(this.ListSpectrum.SelectMany(x => x.GetErrorsAndWarnings()))
				.Concat(this.ListProperties.SelectMany(x => x.GetErrorsAndWarnings()));
		}

		#endregion

		#region Helpers

		public Category GetCategory(GroupingLevel level)
		{
			// Single throws when no Dana level or several match; missing levels are null entries
			// and are skipped.
			return new List<Category>
				{
					this.DanaVarietyCategory,
					this.DanaMineralCategory,
					this.DanaGroupCategory,
					this.DanaClassCategory
				}.Single(c => c != null && c.Level == level);
		}

		#endregion


		/// <summary>
		/// Keys are atomic numbers, so the entries come back ordered by element: components with
		/// atomic numbers 26 and 8 give the 8 entry first. A missing percentage becomes 0, and
		/// SortedList.Add throws ArgumentException when two components share an element.
		/// </summary>
		public SortedList<int, double> GetChemistry()
		{
			var chemistry = new SortedList<int, double>();

			foreach(MineralComponent component in this.ListComponents)
			{
				var componentElement = Welteren.Utils.Common.QSUtils.QSPeriodicTable.GetElement(component.ElementSymbol);
				int key = componentElement.AtomicNumber;
				double value = component.Percentage ?? 0;
				chemistry.Add(key, value);
			}

			return chemistry;
		}

		public override string ToString()
		{
			return "Mineral:" + this.Name + " - " + base.ToString();
		}
	}
}
