namespace Rendario.Applications.SelveLix.Database
{
	/// <summary>
	/// The context factory for the mineral reference database, as MineralReferenceDbContextFactory
	/// implements it.
	/// </summary>
	public interface IMineralReferenceDbContextFactory : IXRayDbContextFactory
	{
		/// <summary>
		/// Opens the reference database for reading.
		/// </summary>
		IXRayDbContext Connect();
	}
}
