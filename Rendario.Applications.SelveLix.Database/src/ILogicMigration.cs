/*
 * Contract for one migration run against a supplied IXRayDbContext.
 */
namespace Rendario.Applications.SelveLix.Database
{
	public interface ILogicMigration
	{
		void RunMigration(IXRayDbContext dbContext);
	}
}
