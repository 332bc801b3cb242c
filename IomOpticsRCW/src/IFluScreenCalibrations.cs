/*
 * Declares a COM interface that stores and looks up current factors for the large and small Flu
 * screen, with each factor keyed by an acceleration voltage.
 */
namespace IomOpticsRCW {

using System;
using System.Runtime.InteropServices;

[ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation) , Guid("C87ABB7D-79C0-46C6-BA52-C4C2C6F47C36") , InterfaceType(ComInterfaceType.InterfaceIsIUnknown) ]
public interface IFluScreenCalibrations {
    // Methods
    void SetLargeFluScreenFactor([In]double accelerationVoltage, [In]double currentFactor);
    /// <summary>
    /// Each getter reports through pIsAvailable whether a factor exists for that voltage, so check
    /// it before using currentFactor.
    /// </summary>
    void GetLargeFluScreenFactor([In]double accelerationVoltage, out bool pIsAvailable, out double currentFactor);
    void SetSmallFluScreenFactor([In]double accelerationVoltage, [In]double currentFactor);
    void GetSmallFluScreenFactor([In]double accelerationVoltage, out bool pIsAvailable, out double currentFactor);
}

}
