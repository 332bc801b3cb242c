using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics;
using System.Linq;
using System;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    /// <summary>
    /// Represents a solid soltion.
    /// </summary>
    [Table("SolidSolution")]
    [DebuggerDisplay("Name: {Name}")]
    public class SolidSolution : DataModelBase, ISolidSolution
    {
        private string _name;
        private List<Mineral> _endMembers;
        private Category _danaGroup;
        private bool _series;

        /// <summary>
        /// Creates a new SolidSolution
        /// </summary>
        /// <param name="name">The name of the SS</param>
        /// <param name="danaGroup">the Dana Group of the SS</param>
        public SolidSolution(string name, Category danaGroup)
        : this()
        {
            // Name is not checked here, but the range definition GUIDs are derived from it.
            if (danaGroup == null)
                throw new ArgumentNullException(nameof(danaGroup), "Dana Group must be specified.");

            Name = name;
            Category = danaGroup;
            // Every newly created solid solution starts out as a series, whatever the number of
            // end members.
            Series = true;
        }

        /// <summary>
        /// Constructor for EntityFramework.
        /// </summary>
        [System.Obsolete]
        public SolidSolution()
        {
            _endMembers = new List<Mineral>();
        }

        /// <summary>
        /// Name of solid solution.
        /// </summary>
        public virtual string Name
        {
            get => _name;
            set
            {
                if (string.Equals(_name, value, StringComparison.Ordinal))
                    return;
                _name = value;
                RaisePropertyChanged(nameof(Name));
            }
        }

        public SolidSolutionName NameTypeSafe => new SolidSolutionName(this);

        /// <summary>
        /// Endmembers of this this solid solution.
        /// </summary>
        public virtual List<Mineral> ListEndMembers => _endMembers;

        /// <summary>
        /// Builds a new list on every read.
        /// </summary>
        [NotMapped]
        public IReadOnlyList<MineralId> EndMembers => ListEndMembers.Select(em => em.Id)
            .ToList();

        /// <summary>
        /// Indicates if this mineral is a trace minsreal based on it's recipe.
        /// </summary>
        /// <param name="recipeId">The recipe.</param>
        /// <returns>True if a trace mineral otherwise false.</returns>
        public bool IsTraceMineralForRecipe(RecipeId recipeId)
        {
            // Where with Any is true if at least one end member counts as trace. With no end
            // members it is false.
            return ListEndMembers.Where(m =>
                {
                    // The empty recipe always uses the mineral's own flag. Otherwise the first
                    // rule set for the recipe overrides that flag, and the mineral's own flag is
                    // the fallback when none matches.
                    if (recipeId == RecipeId.EmptyRecipeId)
                    {
                        return m.TraceMineral;
                    }
                    var ruleSet = m.ListRuleSets.FirstOrDefault(rs => rs.Recipe.Id == recipeId);
                    if (ruleSet != null)
                    {
                        return ruleSet.TraceMineral;
                    }

                    return m.TraceMineral;
                })
                .Any();
        }

        /// <summary>
        /// Indicates if this mineral is a trace mineral if the search is not restricted based on a recipe.
        /// </summary>
        [NotMapped]
        public bool TraceMineral => IsTraceMineralForRecipe(RecipeId.EmptyRecipeId);

        /// <summary>
        /// The Dana group that this mineral belongs to.
        /// </summary>
        public virtual Category Category
        {
            get => _danaGroup;
            set
            {
                if (Equals(_danaGroup, value)) return;
                _danaGroup = value;
                RaisePropertyChanged(nameof(Category));
            }
        }

        /// <summary>
        /// Indicates if this SS is a true SS or just an instance of a single endmember.
        /// </summary>
        public virtual bool Series
        {
            get => _series;
            set
            {
                if (_series == value)
                    return;
                _series = value;
                RaisePropertyChanged(nameof(Series));
            }
        }

        /// <summary>
        /// Indicates if this actually a solid solution or not, based on the number of endmembers in this
        /// object.
        /// </summary>
        [NotMapped]
        public bool IsTrueSolidSolution => 1 < ListEndMembers.Count;

        public Guid Id => Guid;

        public override string ToString()
        {
            return $"SolidSolution:{Name} - [{ListEndMembers.Count}]";
        }
    }
}
