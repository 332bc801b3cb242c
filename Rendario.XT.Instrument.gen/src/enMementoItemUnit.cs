/*
 * Units for memento items; the first member is a section marker rather than a unit, and SI base
 * units, derived units and a few other scales follow it.
 */
namespace Rendario.XT.Instrument.gen
{
	/// <summary>
	/// Specifies the unit for a memento item
	/// </summary>
	public enum enMementoItemUnit
	{
		/// <summary>
		/// Zero marks a section, not a unit, so a default-initialised value reads as a section.
		/// </summary>
		enMementoSection = 0,
		/// <summary>
		/// Values 1 to 7 are the seven SI base units in the order metre, kilogram, second, ampere,
		/// kelvin, mole, candela.
		/// </summary>
		enMementoItemUnitMeter = 1,
		enMementoItemUnitKilogram = 2,
		enMementoItemUnitSecond = 3,
		enMementoItemUnitAmpere = 4,
		enMementoItemUnitKelvin = 5,
		enMementoItemUnitMol = 6,
		enMementoItemUnitCandela = 7,
		enMementoItemUnitMeter2 = 8,
		enMementoItemUnitMeter3 = 9,
		enMementoItemUnitMeterPerSecond = 10,
		enMementoItemUnitMeterPerSecond2 = 11,
		enMementoItemUnitRadian = 12,
		enMementoItemUnitHertz = 13,
		enMementoItemUnitNewton = 14,
		enMementoItemUnitPascal = 15,
		enMementoItemUnitJoule = 16,
		enMementoItemUnitWatt = 17,
		enMementoItemUnitCoulomb = 18,
		enMementoItemUnitVolt = 19,
		enMementoItemUnitFarad = 20,
		enMementoItemUnitOhm = 21,
		enMementoItemUnitSiemens = 22,
		enMementoItemUnitWeber = 23,
		enMementoItemUnitTesla = 24,
		enMementoItemUnitHenry = 25,
		enMementoItemUnitLumen = 26,
		enMementoItemUnitLux = 27,
		enMementoItemUnitBecquerel = 28,
		enMementoItemUnitGray = 29,
		enMementoItemUnitSievert = 30,
		enMementoItemUnitElectronVolt = 31,
		enMementoItemUnitAtomicMass = 32,
		/// <summary>
		/// Scalar, at 33, is the dimensionless choice.
		/// </summary>
		enMementoItemUnitScalar = 33,
		enMementoItemUnitDecibel = 34,
		/// <summary>
		/// Celsius at 35 and Fahrenheit at 36 add to Kelvin at 5, so temperature has three codes.
		/// </summary>
		enMementoItemUnitCelsius = 35,
		enMementoItemUnitFahrenheit = 36
	}
}
