/*
 * Three consecutive negative error codes, each one greater than the one before.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enIGISExceptions
	{
		E_GIS_NOPORTSTORETRACT = -2147220992,
		E_GIS_NOPORTSTOINSERT = -2147220991,
		E_GIS_NOTALIGNED = -2147220990
	}
}
