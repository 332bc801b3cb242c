using System.Threading;
using Rendario.Applications.SelveLix.Database.MigratorService.Interfaces;
using Welteren.Utils.Common.Disposable;

namespace Rendario.Applications.SelveLix.Database
{
	// ReSharper disable once InconsistentNaming
	/// <summary>
	/// A data context that uses a well defined location for its data. 
	/// </summary>
	public class MineralReferenceDbContextFactory : XRayDbContextFactory, IMineralReferenceDbContextFactory
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="MineralReferenceDbContextFactory"/> class.
		/// </summary>
		public MineralReferenceDbContextFactory(string path, OnDbNotFound onDbNotFound, IMigratorService migratorService, ILogicMigration logicMigration)
			: base(path, onDbNotFound, logicMigration, new ReaderWriterLockSlimTrace(new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion)), migratorService, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MineralReferenceDbContextFactory"/> class.
		/// </summary>
		public MineralReferenceDbContextFactory(IMigratorService migratorService, ILogicMigration logicMigration)
			: base(DataLocation.GetReferenceDbFilePath, OnDbNotFound.CreateAndPopulateWithDefaultMineralReferenceData, logicMigration, new ReaderWriterLockSlimTrace(new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion)), migratorService, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MineralReferenceDbContextFactory"/> class.
		/// </summary>
		public MineralReferenceDbContextFactory(string path, IMigratorService migratorService, ILogicMigration logicMigration)
			: base(() => path, OnDbNotFound.CreateAndPopulateWithDefaultMineralReferenceData, logicMigration, new ReaderWriterLockSlimTrace(new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion)), migratorService, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MineralReferenceDbContextFactory"/> class.
		/// </summary>
		public MineralReferenceDbContextFactory(IMigratorService migratorService, ILogicMigration logicMigration, string databaseFilename)
			: base(databaseFilename, OnDbNotFound.CreateAndPopulateWithDefaultMineralReferenceData, logicMigration, new ReaderWriterLockSlimTrace(new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion)), migratorService, null)
		{
		}

		public IXRayDbContext Connect()
		{
			return Connect(DbConnectMode.ReadOnly);
		}

		/// <summary>
		/// Acquires the lock on calling AcquireLock. Does nothing otherwise.
		/// </summary>
		protected override void AcquireLock()
		{
			// The reference database file path is registered with the shared database locking
			// instead of the base lock being taken directly.
			_databaseLocking.AddMineralReferenceDatabase(DatabaseFilePath);
		}
	}
}
