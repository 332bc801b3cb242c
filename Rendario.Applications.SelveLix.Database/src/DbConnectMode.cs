/*
 * Connection modes; every mode except ReadOnly shares Write's value, 1.
 */
namespace Rendario.Applications.SelveLix.Database
{
	public enum DbConnectMode
	{
		ReadOnly = 0,
		Write = 1,
		ReadWrite = Write,
		Normal = Write,
		CreateDatabase = Write,
		OpenWithEF6ChangeTracking = Write,
	}
}
