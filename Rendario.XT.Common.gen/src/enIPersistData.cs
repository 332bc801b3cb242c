/*
 * One error code, negative as a 32-bit int and equal in value to E_XMLPERSIST_INVALIDFORMAT, so
 * the raw code alone can't tell the two apart.
 */
namespace Rendario.XT.Common.gen
{
	public enum enIPersistData
	{
		E_PERSITDATA_INVALIDFORMAT = -2147220992
	}
}
