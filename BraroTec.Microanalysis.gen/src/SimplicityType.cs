/*
 * Holds two implicit values, SimplicitySpectral 0 and SimplicitySpatial 1, and the Guid tags the
 * COM type.
 */
namespace BraroTec.Microanalysis.gen
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("44110412-0AEA-4F45-9420-C204DA0B833D")]
    public enum SimplicityType
    {
        SimplicitySpectral,
        SimplicitySpatial
    }
}
