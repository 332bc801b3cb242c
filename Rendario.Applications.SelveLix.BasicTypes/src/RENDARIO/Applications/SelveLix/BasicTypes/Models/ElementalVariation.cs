/*
 * Holds one element substitution inside a mineral component, with a minimum and a maximum
 * percentage and links back to the owning component by navigation and by foreign key. Each setter
 * returns early when the value is unchanged and otherwise raises a property-changed event. Both
 * percentage properties run the same static PercentageValidation check through their
 * CustomValidation attributes. That check takes its upper bound from GetRangeMaximumAllowed, so a
 * substitution can only be checked once it is attached to a component whose mineral is set.
 * ValidateParent passes revalidation up to the owning component.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Xml.Serialization;
using Rendario.Applications.SelveLix.BasicTypes.Models.Validation;
using Welteren.BasicTypes.Models.Mineral;
using Welteren.Utils.Common.QSUtils;
using Welteren.Utils.Common.Validation;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
	[Table("ElementalVariation")]
	public class ElementalVariation : DataModelValidationBase
	{
		private string _elementSymbol;
		private float? _minPercentage;
		private float? _maxPercentage;
		private MineralComponent _mineralComponent;
		private Guid _mineralComponentId;

		public ElementalVariation()
			: base()
		{
		}

		[Required(ErrorMessage = "Element is required")]
		public string ElementSymbol
		{
			get { return this._elementSymbol; }
			set
			{
				if(string.Equals(this._elementSymbol, value, StringComparison.Ordinal))
				{
					return;
				}
				this._elementSymbol = value;
				this.RaisePropertyChanged(nameof(this.ElementSymbol));
			}
		}

		[NotMapped]
		public ElementSymbol ElementSymbolTypeSafe
		{
			// Built anew from this object's string symbol on each read; the setter writes back
			// through ElementSymbol, so both properties stay in step.
			get { return BasicTypes.ElementSymbol.Create(this); }
			set
			{
				if(this.ElementSymbolTypeSafe == value)
				{
					return;
				}

				this.ElementSymbol = value.AsString;
				this.RaisePropertyChanged(nameof(this.ElementSymbolTypeSafe));
			}
		}

		[CustomValidation(typeof(ElementalVariation), "PercentageValidation")]
		public float? MinPercentage
		{
			get { return this._minPercentage; }
			set
			{
				// This resolves to object.Equals on boxed values, so two nulls count as unchanged
				// and raise no event.
				if(float.Equals(this.MinPercentage, value))
				{
					return;
				}
				this._minPercentage = value;
				this.RaisePropertyChanged(nameof(this.MinPercentage));
			}
		}

		[CustomValidation(typeof(ElementalVariation), "PercentageValidation")]
		public float? MaxPercentage
		{
			get { return this._maxPercentage; }
			set
			{
				if(float.Equals(this.MaxPercentage, value))
				{
					return;
				}

				this._maxPercentage = value;
				this.RaisePropertyChanged(nameof(this.MaxPercentage));
			}
		}

		/// <summary>
		/// Navigation to the owning component; MineralComponentId below holds the same link as the
		/// stored key.
		/// </summary>
		[ForeignKey("MineralComponentId")]
		public virtual MineralComponent MineralComponent
		{
			get { return this._mineralComponent; }
			set
			{
				if(object.Equals(this._mineralComponent, value))
				{
					return;
				}

				this._mineralComponent = value;
				this.RaisePropertyChanged(nameof(this.MineralComponent));
			}
		}

		[Column("MineralComponent_Id")]
		public virtual Guid MineralComponentId
		{
			get { return this._mineralComponentId; }
			set
			{
				if(this._mineralComponentId == value)
				{
					return;
				}

				this._mineralComponentId = value;
				this.RaisePropertyChanged(nameof(this.MineralComponentId));
			}
		}

		public static ValidationResult PercentageValidation(float? currentPercentage, ValidationContext context)
		{
			ElementalVariation elementalVariation = (ElementalVariation)context.ObjectInstance;
			// The upper bound needs the component, its mineral and the symbol, so a detached or
			// incomplete substitution passes rather than being checked.
			if(elementalVariation.MineralComponent == null || elementalVariation.MineralComponent.Mineral == null || elementalVariation.ElementSymbol == null)
			{
				return ValidationResult.Success;
			}

			float maxRange = elementalVariation.GetRangeMaximumAllowed(context.MemberName);
			var messages = new List<ValidationMessage>();
			// context.MemberName tells which of the two attributed properties is being checked,
			// and it picks both the bound and the message wording.
			string percentageType = context.MemberName == nameof(elementalVariation.MinPercentage) ? "Minimum percentage" : "Maximum percentage";

			if(!currentPercentage.HasValue)
			{
				messages.Add(new ValidationMessage(
						MessageType.Error,
						elementalVariation,
						context.MemberName,
						$"Substitution {elementalVariation.ElementSymbol} is invalid: {percentageType} is required"
					));
			}
			else
			{
				// run through the validation code
				if(currentPercentage < 0 || currentPercentage > maxRange)
				{
					messages.Add(new ValidationMessage(
						MessageType.Error,
						elementalVariation,
						context.MemberName,
						$"Substitution {elementalVariation.ElementSymbol} is invalid: The value for {percentageType} is expected to be between 0 and {maxRange}"
					));
				}

				// Lifted comparison on nullable floats is false when either side is null, so the
				// order check only applies once both bounds are set; it is reported under
				// whichever member is being validated.
				if(elementalVariation.MaxPercentage < elementalVariation.MinPercentage)
				{
					messages.Add(new ValidationMessage(
						MessageType.Error,
						elementalVariation,
						context.MemberName,
						$"Substitution {elementalVariation.ElementSymbol} is invalid: The value for minimum percentage should be less than the maximum"
					));
				}
			}

			if(messages.Any())
			{
				// show all front-end relevant validation results on a given aggregated validation result
				return new AggregateValidationResult(messages);
			}

			// everything is okay, return success
			return ValidationResult.Success;
		}

		/// <summary>
		/// Returns 100 for MinPercentage. For MaxPercentage it works in moles: each component's
		/// percentage divided by its atomic weight, normalised by their sum, with the host
		/// element's share given to the substituting element and converted back to mass. Worked
		/// example: components X 60% (weight 20) and Y 40% (weight 10), host X, substituting Z
		/// (weight 40) not listed: sum 3+4=7, base 3/7, mass 40×3/7≈17.14, plus Y 40/7≈5.71 gives
		/// 22.86, so max ≈ 75. Any other member name gives 0.
		/// </summary>
		private float GetRangeMaximumAllowed(string propertyName)
		{
			float maxAllowed = 0;
			if (propertyName == nameof(this.MinPercentage))
			{
				maxAllowed = 100;
			}
			else if (propertyName == nameof(this.MaxPercentage))
			{
				QSElement currentSymbolElement = QSPeriodicTable.GetElement(this.ElementSymbol);
				QSElement mineralElement = QSPeriodicTable.GetElement(this.MineralComponent.ElementSymbol);
				// Float sums, so a zero total here makes the later divisions yield infinity or NaN
				// instead of throwing.
				float molecularMassSum = 0;
				foreach (var c in this.MineralComponent.Mineral.ListComponents)
				{
					var el = QSPeriodicTable.GetElement(c.ElementSymbol);

					if (c.Percentage != null)
					{
						molecularMassSum += (float)c.Percentage.Value / (float)el.AtomicWeight;
					}
				}

				// A host component with no percentage contributes 0.
				var baseElementMolecularMass = ((this.MineralComponent.Percentage??0) / (float)mineralElement.AtomicWeight) / molecularMassSum;
				float sellectedElementMolecularMass = 0;

				// SingleOrDefault throws if the substituting element appears more than once among
				// the mineral's components, and gives null if it does not appear.
				var elementMineralComponent =
					this.MineralComponent.Mineral.ListComponents.SingleOrDefault(cpt => cpt.ElementSymbol == this.ElementSymbol);

				// When the substituting element is already in the mineral, its own moles are added
				// to those it takes over from the host.
				if (elementMineralComponent != null && elementMineralComponent.Percentage != null)
				{
					sellectedElementMolecularMass = (float) elementMineralComponent.Percentage.Value /
					                                (float) currentSymbolElement.AtomicWeight / molecularMassSum;
				}
				var sellectedComponentMassFinal = (baseElementMolecularMass + sellectedElementMolecularMass) * (float) currentSymbolElement.AtomicWeight;
				var molecularMassComponentsRemaining = sellectedComponentMassFinal;

				// Excludes the host and the substituting element's own component; a null entry in
				// the exclusion set matches nothing.
				foreach (var c in this.MineralComponent.Mineral.ListComponents.Except(new []{ this.MineralComponent, elementMineralComponent }).ToList())
				{
					var el = QSPeriodicTable.GetElement(c.ElementSymbol);

					if (c.Percentage != null)
					{
						molecularMassComponentsRemaining += (float)c.Percentage.Value / molecularMassSum;
					}
				}

				maxAllowed = (sellectedComponentMassFinal /  molecularMassComponentsRemaining) * 100;
			}

			return maxAllowed;
		}

		public override void ValidateParent()
		{
			// A substitution without a component has no parent to revalidate.
			if(this.MineralComponent != null)
			{
				this.MineralComponent.Validate();
			}
		}
	}
}
