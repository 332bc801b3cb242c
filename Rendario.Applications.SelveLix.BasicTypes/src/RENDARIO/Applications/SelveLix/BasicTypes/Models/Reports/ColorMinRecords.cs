/*
 * Maps one row of the ColorMinRecords table, linking a mineral id to its display color and name.
 * MineralId alone is the key, so the table holds at most one row per mineral.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Rendario.Applications.SelveLix.BasicTypes.Models.Reports
{
    [Table("ColorMinRecords")]
    public class ColorMinRecords
    {
        [Obsolete]
        public ColorMinRecords()
        {
        }

        public ColorMinRecords(Guid mineralId, string mineralColor, string mineralName)
        {
            this.MineralId = mineralId;
            this.MineralColor = mineralColor;
            this.MineralName = mineralName;
        }
        
        [Key]
        public virtual Guid MineralId { get; private set; }
        public virtual string MineralColor { get; private set; }
        public virtual string MineralName { get; private set; }

        public override string ToString()
        {
            // For example, name Pyrite with color Yellow gives "Pyrite (Yellow) - " followed by
            // the id.
            return String.Format("{0} ({1}) - {2}", MineralName, MineralColor, MineralId);
        }
    }
}
