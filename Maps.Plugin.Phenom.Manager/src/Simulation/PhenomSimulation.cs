namespace Maps.Plugin.Phenom.Manager.Simulation
{
	/// <summary>
	/// Constants for the Phenom Simulation.
	/// </summary>
	public static class PhenomSimulation
	{
		/// <summary>
		/// Gets the identifier of Phenom simulator.
		/// </summary>
		public static string SimulatorId
		{
			// Fixed identifier for the simulated microscope. Code that compares against it depends
			// on this exact string.
			get
			{
				return "Simulator";
			}
		}
	}
}
