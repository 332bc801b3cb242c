/*
 * Holds one element of a mineral's chemistry with its weight percentage, linked to its mineral by
 * navigation and by the Mineral_Id key. It also owns the ElementalVariation entries that describe
 * substitutions for this element. Setters return early on unchanged values and otherwise raise
 * property-changed events. PercentageValidation requires a value from 0 to 100 once the component
 * is attached to a mineral. HasErrors and GetErrorsAndWarnings roll the variations' results up
 * into this component's, and ValidateParent hands revalidation to the mineral.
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
	[Table("MineralComponent")]
	public class MineralComponent : DataModelValidationBase
	{
		private string        _elementSymbol;
		private float?        _percentage;
		private Guid          _mineralId;
		private Mineral       _mineral;

		public MineralComponent()
			: base()
		{
			// Get-only, so variations are added to this instance (see AddVariation) and the
			// collection is never replaced.
			this.ListElementalVariations = new ObservableCollection<ElementalVariation>();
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

		/// <summary>
		/// Read-only here and rebuilt from the string symbol on each access.
		/// </summary>
		public ElementSymbol ElementSymbolTypeSafe => BasicTypes.ElementSymbol.Create(this);

		[CustomValidation(typeof(MineralComponent), "PercentageValidation")]
		public float? Percentage
		{
			get { return this._percentage; }
			set
			{
				// object.Equals on boxed nullables: null equals null, so clearing an already empty
				// value raises nothing.
				if(float.Equals(this.Percentage, value))
				{
					return;
				}
				this._percentage = value;
				this.RaisePropertyChanged(nameof(this.Percentage));
			}
		}

		[Column("Mineral_Id")]
        public virtual Guid MineralId
        {
            get { return this._mineralId; }
            set
            {
                if(this._mineralId == value)
                {
                    return;
                }

                this._mineralId = value;
                this.RaisePropertyChanged(nameof(this.MineralId));
            }
        }

        /// <summary>
        /// Navigation paired with the MineralId key above; ElementalVariation reads
        /// Mineral.ListComponents through this link when it computes its bounds.
        /// </summary>
        [ForeignKey("MineralId")]
        public virtual Mineral Mineral
        {
            get { return this._mineral; }
            set
            {
                if(object.Equals(this._mineral, value))
                {
                    return;
                }

                this._mineral = value;
                this.RaisePropertyChanged(nameof(this.Mineral));
            }
        }

		public virtual ObservableCollection<ElementalVariation> ListElementalVariations { get; }

        /// <summary>
        /// Any failing variation marks the component as having errors.
        /// </summary>
        public override bool HasErrors => base.HasErrors || this.ListElementalVariations.Any(x => x.HasErrors);

        /// <summary>
        /// Appends only; the variation's own MineralComponent link is left as it is, and its
        /// percentage checks pass until that link is set.
        /// </summary>
        public void AddVariation(ElementalVariation variation)
        {
            this.ListElementalVariations.Add(variation);
        }

        #region Traversal through each sub level to determine if it we have any validation errors/warnings

        public override IEnumerable<ValidationMessage> GetErrorsAndWarnings()
        {
            // run through the validation across levels
            return base.GetErrorsAndWarnings().Concat(this.ListElementalVariations.SelectMany(x => x.GetErrorsAndWarnings()));
        }

        #endregion

        public override void ValidateParent()
        {
            // A component not yet attached to a mineral has nothing to revalidate.
            if(this.Mineral != null)
            {
                this.Mineral.Validate();
            }
        }

        #region Validation methods

		public static ValidationResult PercentageValidation(float? currentPercentage, ValidationContext context)
        {
            var mineralComponent = (MineralComponent)context.ObjectInstance;
            // A detached component or one without a symbol passes, the same as the early return in
            // ElementalVariation.
            if(mineralComponent.Mineral == null || mineralComponent.ElementSymbol == null)
            {
                return ValidationResult.Success;
            }

            var messages = new List<ValidationMessage>();
            if(!currentPercentage.HasValue)
            {
                messages.Add(new ValidationMessage(
                    MessageType.Error,
                    mineralComponent,
                    context.MemberName,
                    $"Component {mineralComponent.ElementSymbol} is invalid: a percentage value is required"
                ));
            }
            else
            {
                // run through the validation code
                if(currentPercentage < 0 || currentPercentage > 100)
                {
                    messages.Add(new ValidationMessage(
                        MessageType.Error,
                        mineralComponent,
                        context.MemberName,
                        $"Component {mineralComponent.ElementSymbol} is invalid: the percentage value is expected to be between 0 and 100"
                    ));
                }
            }

            if(messages.Any())
            {
                return new AggregateValidationResult(messages);
            }

            // everything is okay, return success
            return ValidationResult.Success;
        }

        #endregion
	}
}
