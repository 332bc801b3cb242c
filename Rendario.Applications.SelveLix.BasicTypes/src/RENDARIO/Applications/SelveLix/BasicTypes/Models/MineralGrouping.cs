using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    /// <summary>
    /// MineralGrouping is a method by which you can group/classify minerals by.
    /// 
    /// A mineral grouping should be the same accross different analyses/data-types.
    /// </summary>
    [Table("MineralGrouping")]
    public class MineralGrouping : DataModelBase
    {
        private string _name;
        private List<GroupingLevel> _levels;

        public MineralGrouping()
        {
            _levels = new List<GroupingLevel>();
        }
        
        /// <summary>
        /// Name of the grouping.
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
        /// Levels that exist for this gropuing.
        /// </summary>
        public virtual List<GroupingLevel> GroupingLevels
        {
            get => _levels;
        }

        /// <summary>
        /// Specifies the grouping levels. Generally called from mineral grouping GUID instances
        /// that as a result need to be specified explicitly.
        /// 
        /// Order of classification levels is defined by the order of the inputs. e.g. Class, Group, Type.
        /// </summary>
        /// <param name="levels">the levels that should be added</param>
        public void SetGroupingLevels(params string[] levels)
        {
            // Each call appends, with Order restarting at 0. Calling it twice gives duplicate
            // orders. For ("Class", "Group") the Order values are 0 and 1.
            for (int i = 0; i < levels.Length; i++)
            {
                GroupingLevels.Add(new GroupingLevel()
                {
                    MineralGrouping = this,
                    Name = levels[i],
                    Order = i
                });
            }
        }
    }
}
