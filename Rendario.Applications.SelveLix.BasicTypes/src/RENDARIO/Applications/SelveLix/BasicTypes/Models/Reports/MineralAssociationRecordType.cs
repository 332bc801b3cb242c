/*
 * Tags an association record as mineral, porosity or organics.
 */
namespace Rendario.Applications.SelveLix.BasicTypes.Models.Reports
{
    public enum MineralAssociationRecordType
    {
        Mineral,
        Porosity,
        Organics
    }
}
