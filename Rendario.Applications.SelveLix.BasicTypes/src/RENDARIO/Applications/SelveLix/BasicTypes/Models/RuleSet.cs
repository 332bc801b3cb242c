/*
 * Links one Mineral to one Recipe and carries that mineral's acquisition settings for the recipe:
 * the trace flag, long acquisition and a minimum photon count. Create fills both the navigation
 * properties and their key ids, while the plain two-argument constructor sets only Recipe, Mineral
 * and TraceMineral. Each notifying setter writes a private backing field and raises
 * PropertyChanged only when the value differs. Validation runs through data annotations, with
 * MineralValidation and LongAcquistonMinPhotonValidation as static hooks, and ValidateParent
 * passes validation up to the recipe.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes.Models.Validation;
using Welteren.Utils.Common.Validation;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    [Table(nameof(RuleSet))]
    public class RuleSet : DataModelValidationBase
    {
        [Obsolete(nameof(Create))]
        public RuleSet()
        { }

        /// <summary>
        /// TraceMineral starts from the mineral's own flag, so a new rule set begins with the
        /// mineral's default. A null mineral throws on that read.
        /// </summary>
        public RuleSet(Recipe recipe, Mineral mineral)
        {
            Recipe = recipe;
            Mineral = mineral;
            TraceMineral = mineral.TraceMineral;
        }

        public static RuleSet Create(Recipe recipe, Mineral mineral)
        {
            // The object initializer runs after the constructor, so RecipeId and MineralId are
            // copied from the Guid values once the navigation properties are set; their protected
            // setters are reachable here because this is a static member of the class.
            return new RuleSet(recipe, mineral)
            {
                MineralId = mineral.Guid,
                RecipeId = recipe.Guid
            };
        }

        public override string ToString()
        {
            // Needs Mineral to be set. For example, a mineral named Quartz with TraceMineral true
            // gives "RuleSet: Mineral Quartz : Trace".
            return "RuleSet: Mineral " + Mineral.Name + " : " + (TraceMineral ? "Trace" : "Not Trace");
        }

        /// <summary>
        /// Gets or sets the trace mineral.
        /// </summary>
        /// <value>
        /// The trace mineral.
        /// </value>
        public virtual bool TraceMineral
        {
            get
            {
                return _traceMineral;
            }

            set
            {
                // An equal value returns early, so listeners get no PropertyChanged event when
                // nothing changed.
                if (_traceMineral == value)
                {
                    return;
                }

                _traceMineral = value;

                RaisePropertyChanged(nameof(TraceMineral));
            }
        }


        #region Recipe
        [Column("Recipe_Id")]
        public virtual Guid RecipeId
        {
            get
            {
                return _recipeId;
            }
            protected set
            {
                if (_recipeId == value)
                {
                    return;
                }

                _recipeId = value;

                RaisePropertyChanged(nameof(RecipeId));
            }
        }

        [Required]
        [ForeignKey(nameof(RecipeId))]
        public virtual Recipe Recipe
        {
            get
            {
                return _recipe;
            }
            protected set
            {
                // Equals is used rather than ==, so a Recipe type that overrides Equals decides
                // whether the value is the same.
                if (Equals(_recipe, value))
                {
                    return;
                }

                _recipe = value;

                RaisePropertyChanged(nameof(Recipe));
            }
        }

        #endregion Recipe

        #region Mineral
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

        [Required]
        [ForeignKey(nameof(MineralId))]
        [CustomValidation(typeof(RuleSet), "MineralValidation")]
        public virtual Mineral Mineral
        {
            get
            {
                return _mineral;
            }
            protected set
            {
                if (Equals(_mineral, value))
                {
                    return;
                }

                _mineral = value;

                RaisePropertyChanged(nameof(Mineral));
            }
        }
        #endregion


        [Column("LongAcquisition")]
        public virtual bool LongAcquisition
        {
            get
            {
                return _longAcquisition;
            }
            set
            {
                if (_longAcquisition == value)
                {
                    return;
                }

                _longAcquisition = value;

                RaisePropertyChanged(nameof(LongAcquisition));
            }
        }

        /// <summary>
        /// Null means no minimum is set. This auto-style property raises no change notification,
        /// unlike the setters above.
        /// </summary>
        [Column("LongAcquisitionMinimumPhotons")]
        [LongAcquisitionValidation]
        public virtual int? LongAcquisitionMinimumPhotons { get => _longAcquisitionMinimumPhotons; set => _longAcquisitionMinimumPhotons = value; }

        /// <summary>
        /// Gets the solid solutions list.
        /// </summary>
        public List<SolidSolution> GetSolidSolutionsList()
        {
            // ToList returns a new list, so adding or removing items does not change the mineral's
            // collection. Throws if Mineral is null.
            return Mineral.ListSolidSolutions.ToList();
        }

        [Obsolete(nameof(SetMineral) + " Remove after legacy tables are deleted.")]
        public void SetMineral(Mineral mineral)
        {
            // Public path to the protected Mineral setter; MineralId is left as it was.
            Mineral = mineral;
        }

        public override void ValidateParent()
        {
            // The recipe is validated only when both links are present.
            if (Recipe != null && Mineral != null)
            {
                Recipe.Validate();
            }
        }

        public static ValidationResult MineralValidation(Mineral mineral, ValidationContext context)
        {
            // Keeps every message about the mineral's component list, plus only errors raised on
            // custom mineral properties. For example, a warning on a custom property is dropped,
            // an error on it is kept, and an error on a non-custom property is dropped.
            var errorsAndWarnings = mineral.GetErrorsAndWarnings().Where(x =>
                x.PropertyName == nameof(Mineral.ListComponents) ||
                (x.ValidationObject is MineralProperty && x.Type == MessageType.Error &&
                ((MineralProperty)x.ValidationObject).PropertyDescriptor.IsCustom)).ToList();
            // No kept messages gives Success; otherwise all kept messages go into one
            // AggregateValidationResult.
            return !errorsAndWarnings.Any() ? ValidationResult.Success : new AggregateValidationResult(errorsAndWarnings);
        }

        private bool _traceMineral;

        private Mineral _mineral;

        private Guid _mineralId;

        private Recipe _recipe;

        private Guid _recipeId;

        private bool _longAcquisition;

        private int? _longAcquisitionMinimumPhotons;

        public static ValidationResult LongAcquistonMinPhotonValidation(int? longAcquisitionMinimumPhotons, ValidationContext context)
        {
            // Null passes, and only negative counts fail. The message casts context.ObjectInstance
            // to RuleSet, so the validated object must be a RuleSet with a Mineral.
            if (longAcquisitionMinimumPhotons != null && longAcquisitionMinimumPhotons < 0)
            {
                return new ValidationResult("Minimum photon count for mineral " + ((RuleSet)context.ObjectInstance).Mineral.Name + " must be > 0", new List<string> { context.MemberName });
            }
            return ValidationResult.Success;
        }
    }
}
