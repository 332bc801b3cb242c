namespace Rendario.XT.Instrument.gen
{
	/// <summary>
	/// enumeration holding values for user input regarding his preferences when controlling the relative humidity sensor
	/// </summary>
	public enum enHumidityPreferenceState
	{
		/// <summary>
		/// Trying to keep the temperature constant, while changing the pressure to reach the desired relative humidity
		/// </summary>
		enHumidityKeepConstantTemp = 0,
		/// <summary>
		/// Trying to keep the pressure constant, while changing the temperature to reach the desired relative humidity
		/// </summary>
		enHumidityKeepConstantPressure = 1
	}
}
