using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using IomAcquisitionCameraRCW;
using IomAcquisitionCoreRCW;
using IomCoreRCW;
using Iom4AcquisitionRCW;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.IOM4.Pillar
{
	/// <summary>
	/// Class that selects the appropriate implementation to use based on the instrument and/or version
	/// </summary> 
	public static class ImplementationSelector
	{
		/// <summary>
		/// Shared by all selector methods, so every choice of implementation is logged under the
		/// same originator.
		/// </summary>
		private static ILogMessage Log { get; } = new LogMessage(Constants.LogOriginator, typeof(ImplementationSelector));


		#region Public API

		/// <summary>
		/// Gets an appropriate version of IProjection for the specified instrument
		/// </summary>
		/// <param name="disposeStack">A <see cref="IDisposeStack" /> to track disposables.</param>
		/// <param name="platformAccess">The object "factory"</param>
		/// <param name="instrument">The OMP <see cref="IInstrument" /> interface</param>
		/// <param name="iomColumn">The <see cref="IColumn3" /> object</param>
		/// <returns>An instance of <see cref="IProjection" /></returns>
		public static IProjection GetSupportedProjection(IDisposeStack disposeStack, IPlatformAccess platformAccess,
		                                                 IInstrument instrument, IColumn3 iomColumn)
		{
			// Servers at or above TEM716 get Projection2; anything older, including any version
			// below that constant, falls through to Projection.
			if (instrument.Configuration.TemServerVersion >= Constants.TEM716)
			{
				Log.Developer1.Information($"Using {typeof(Projection2).FullName} for TEM {Constants.TEM716} and later.");
				return new Projection2(disposeStack, platformAccess, instrument, iomColumn);
			}
			
			Log.Developer1.Information($"Using {typeof(Projection).FullName} for TEM earlier than {Constants.TEM716}.");
			return new Projection(disposeStack, platformAccess, instrument, iomColumn);
		}

		/// <summary>
		/// Gets an appropriate version of IColumn for the specified instrument
		/// </summary>
		/// <param name="disposeStack">A <see cref="IDisposeStack" /> to track disposables.</param>
		/// <param name="instrument">The OMP <see cref="IInstrument" /> interface</param>
		/// <param name="platformAccess">The object "factory"</param>
		/// <param name="iomInstrument4">The IInstrument4 to create a Column from</param>
		/// <param name="temServerVersion">The version of the connected TEM Server</param>
		/// <returns>IColumn</returns>
		public static IColumn GetSupportedColumn(IDisposeStack disposeStack, IInstrument instrument,
		                                         IPlatformAccess platformAccess,
		                                         IInstrument4 iomInstrument4, System.Version temServerVersion)
		{
			// This method takes the version as a parameter, while the projection and optics
			// selectors read it from the instrument configuration.
			if (temServerVersion >= Constants.TEM716)
			{
				Log.Developer1.Information($"Using {typeof(Column2).FullName} for TEM {Constants.TEM716} and later.");
				// This cast, and the cast of Acquisition below, fail with an InvalidCastException
				// if a TEM716-or-later server hands back objects without these interfaces.
				var instrumentIom = (IInstrument4_4) iomInstrument4;
				return new Column2(disposeStack, instrument, platformAccess, iomInstrument4.Column,
				                             (IShutterAssignmentOverride) instrumentIom.Acquisition,
				                             iomInstrument4.EnergyFilter);
			}

			Log.Developer1.Information($"Using {typeof(Column).FullName} for TEM earlier than {Constants.TEM716}.");
			return new Column(disposeStack, instrument, platformAccess, iomInstrument4.Column,
			                  iomInstrument4.EnergyFilter);
		}

		/// <summary>
		/// Gets an appropriate version of IOptics for the specified instrument
		/// </summary>
		/// <param name="disposeStack">A <see cref="IDisposeStack" /> to track disposables.</param>
		/// <param name="instrument">The OMP <see cref="IInstrument" /> interface</param>
		/// <param name="platformAccess">The object "factory"</param>
		/// <param name="iomColumn">The Column to create Optics from</param>
		/// <param name="iomEnergyFilter">The EnergyFilter to create Optics from</param>
		/// <returns>IOptics</returns>
		public static IOptics GetSupportedOptics(IDisposeStack disposeStack, IInstrument instrument,
                                                 IPlatformAccess platformAccess, IColumn3 iomColumn,
                                                 object iomEnergyFilter)
		{
			// Optics switches at TEM722, not at TEM716 like projection and column, so a server
			// between the two uses the new column with the old optics.
			if (instrument.Configuration.TemServerVersion >= Constants.TEM722)
			{
				Log.Developer1.Information($"Using {typeof(Optics2).FullName} for TEM {Constants.TEM722} and later.");
				return new Optics2(disposeStack, instrument, platformAccess, iomColumn, iomEnergyFilter);
			}

			Log.Developer1.Information($"Using {typeof(Optics).FullName} for TEM earlier than {Constants.TEM722}.");
			return new Optics(disposeStack, instrument, platformAccess, iomColumn, iomEnergyFilter);
		}

		#endregion
	}
}
