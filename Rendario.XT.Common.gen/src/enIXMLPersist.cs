/*
 * Same value as E_PERSITDATA_INVALIDFORMAT in enIPersistData.
 */
namespace Rendario.XT.Common.gen
{
	public enum enIXMLPersist
	{
		E_XMLPERSIST_INVALIDFORMAT = -2147220992
	}
}
