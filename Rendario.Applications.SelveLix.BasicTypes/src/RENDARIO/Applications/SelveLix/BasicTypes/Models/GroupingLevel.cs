using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    /// <summary>
    /// Represents a level that categories can exist at for a particular MineralGrouping.
    /// e.g. for DanaClassification this represents a specific Dana Classification level.
    /// 
    /// for geochemical classification this could represent high level geochemical group or geochemical group.
    /// </summary>
    [Table("GroupingLevel")]
    public class GroupingLevel : DataModelBase
    {
        private string _name;
        /// <summary>
        /// This is the zero-based position within the grouping, as assigned by
        /// MineralGrouping.SetGroupingLevels.
        /// </summary>
        private int _order;
        private MineralGrouping _mineralGrouping;
        private List<Category> _categories;

        public GroupingLevel()
        {
            _categories = new List<Category>();
        }

        /// <summary>
        /// Name of this classification level.
        /// 
        /// could be Class for DanaClassification, or Category for GeochemicalClassification
        /// </summary>
        public string Name
        {
            get => _name;
            set
            {
                if (string.Equals(_name, value, System.StringComparison.Ordinal))
                    return;
                _name = value;
                RaisePropertyChanged(nameof(Name));
            }
        }

        /// <summary>
        /// Order of this categorisation level amongst the parents.
        /// </summary>
        public int Order
        {
            get => _order;
            set
            {
                if (_order == value)
                    return;
                _order = value;
                RaisePropertyChanged(nameof(Order));
            }
        }

        public virtual MineralGrouping MineralGrouping {
            get => _mineralGrouping;
            set
            {
                if (Equals(_mineralGrouping, value)) return;
                _mineralGrouping = value;
                RaisePropertyChanged(nameof(MineralGrouping));
            }
        }

        /// <summary>
        /// Category IDs for roots are derived from this list's count, so removing entries changes
        /// the IDs that later categories get.
        /// </summary>
        public virtual List<Category> Categories
        {
            get => _categories;
        }
    }
}
