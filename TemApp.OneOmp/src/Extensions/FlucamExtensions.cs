/*
 * Supplies a fixed sensitivity table for each supported FluCam model type as a sequence of
 * FluCamSettings built from four-number tuples.
 */
using Rendario.Applications.Common.Omp.Interface;
using System.Collections.Generic;

namespace TemApp.OneOmp.Extensions
{
    public static class FlucamExtensions
    {
        /// <summary>
        /// As an iterator, it produces rows lazily in the listed order. An unknown model type
        /// throws only when enumeration starts, not when the method is called. Both known models
        /// yield 13 rows whose first value doubles from 0.0001 to 0.0128, then goes to 0.025 and up
        /// to 0.1. The tables differ in which row the second value rises from 0.7 to 1.4 and 2.8.
        /// </summary>
        public static IEnumerable<FluCamSettings> ToSensitivityTable(this FluCamModelType cameraType)
        {
            switch (cameraType)
            {
                case FluCamModelType.NoseMounted_Stem:
                    // Only the first row in each table ends in 2; every other row in both tables
                    // ends in 0.95.
                    yield return (0.0001, 0.7, 0.2, 2);
                    yield return (0.0002, 0.7, 0.2, 0.95);
                    yield return (0.0004, 0.7, 0.2, 0.95);
                    yield return (0.0008, 0.7, 0.2, 0.95);
                    yield return (0.0016, 0.7, 0.2, 0.95);
                    yield return (0.0032, 0.7, 0.2, 0.95);
                    yield return (0.0064, 0.7, 0.2, 0.95);
                    yield return (0.0128, 0.7, 0.2, 0.95);
                    yield return (0.025, 0.7, 0.2, 0.95);
                    yield return (0.025, 1.4, 0.2, 0.95);
                    yield return (0.05, 1.4, 0.2, 0.95);
                    yield return (0.1, 1.4, 0.2, 0.95);
                    yield return (0.1, 2.8, 0.2, 0.95);
                    break;
                case FluCamModelType.AsScreenModule:
                    yield return (0.0001, 0.7, 0.2, 2);
                    yield return (0.0002, 0.7, 0.2, 0.95);
                    yield return (0.0004, 0.7, 0.2, 0.95);
                    yield return (0.0008, 0.7, 0.2, 0.95);
                    yield return (0.0016, 0.7, 0.2, 0.95);
                    yield return (0.0032, 0.7, 0.2, 0.95);
                    yield return (0.0064, 0.7, 0.2, 0.95);
                    yield return (0.0128, 0.7, 0.2, 0.95);
                    yield return (0.025, 0.7, 0.2, 0.95);
                    yield return (0.05, 0.7, 0.2, 0.95);
                    yield return (0.1, 0.7, 0.2, 0.95);
                    yield return (0.1, 1.4, 0.2, 0.95);
                    yield return (0.1, 2.8, 0.2, 0.95);
                    break;
                default:
                    throw new FluCamException("No such table.");
            }
        }
    }
}
