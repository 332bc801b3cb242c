namespace Rendario.Applications.SelveLix.Database.ParticleReading
{
    /// <summary>
    /// This is the main class that is responsible for generating the different particle readers
    /// </summary>
    public class ParticleReaderFactory: IParticleReaderFactory
    {
        /// <summary>
        /// Creates and returns a particle reader instance
        /// </summary>
        /// <param name="xRayDbContextFactoryFactory">The IXRayDbContextFactoryFactory instance that will be used by the particle reader</param>
        /// <param name="databaseFile">The database file that contains the information</param>
        /// <returns>A new IParticleReader instance</returns>
        public IParticleReader Create(IXRayDbContextFactoryFactory xRayDbContextFactoryFactory, string databaseFile)
        {
            // Each call builds a new reader bound to one database file, so readers are never
            // shared between files.
            return new ParticleReader(xRayDbContextFactoryFactory, databaseFile);
        }
    }
}
