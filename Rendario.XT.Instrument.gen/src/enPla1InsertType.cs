/*
 * Insert types: standard at zero, Esem at one, high vacuum at two.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enPla1InsertType
	{
		enPla1InsertTypeStandard = 0,
		enPla1InsertTypeEsem = 1,
		enPla1InsertTypeHighVacuum = 2
	}
}
