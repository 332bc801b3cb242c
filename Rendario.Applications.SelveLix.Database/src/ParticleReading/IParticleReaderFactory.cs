/*
 * Builds an IParticleReader for one database file through the supplied factory.
 */
namespace Rendario.Applications.SelveLix.Database.ParticleReading
{
	public interface IParticleReaderFactory
	{
		IParticleReader Create(IXRayDbContextFactoryFactory xRayDbContextFactoryFactory, string databaseFile);
	}
}
