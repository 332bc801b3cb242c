/*
 * Turns commercial-info enums from IomComercialInfoRCW (product family, field-emission source
 * type, condenser lens system and stage piezo configuration) into Omp interface types. Each method
 * is a closed switch: only the listed members are mapped, and any other value throws
 * ArgumentOutOfRangeException. As a result, reading a family or option this file does not list
 * raises an exception instead of yielding a default.
 */
using System;
using Rendario.Applications.Common.Omp.Interface;
using IomComercialInfoRCW;

namespace TemApp.OneOmp.IOM4.Extensions
{
    public static class CommercialInfoConversions
    {
        /// <summary>
        /// Recognises exactly three product families, each mapped to one Omp microscope type. Any
        /// other family throws.
        /// </summary>
        public static MicroscopeType ToOmpMicroscopeType(this enProductFamily productFamily)
        {
            switch (productFamily)
            {
                case enProductFamily.enPFArctica:
                    return MicroscopeType.VerseArctica;
                case enProductFamily.enPFKrios:
                    return MicroscopeType.TitanKrios;
                case enProductFamily.enPFGlacios:
                    return MicroscopeType.TalosGlacios;
                default:
                    throw new ArgumentOutOfRangeException(nameof(productFamily), productFamily, null);
            }
        }

        /// <summary>
        /// The Iom source-type names differ from the Omp ones; for example, the _ZBlauFeg member
        /// becomes ZFeg. Matching is therefore done case by case, not by name or numeric value.
        /// </summary>
        public static FegType ToOmpFegType(this enFieldEmissionSourceType fieldEmissionSourceType)
        {
            switch (fieldEmissionSourceType)
            {
                case enFieldEmissionSourceType.enFieldEmissionSourceType_X_FEG:
                    return FegType.PhilipsXFeg;
                case enFieldEmissionSourceType.enFieldEmissionSourceType_ZBlauFeg:
                    return FegType.ZFeg;
                case enFieldEmissionSourceType.enFieldEmissionSourceType_S_FEG:
                    return FegType.SFeg;
                default:
                    throw new ArgumentOutOfRangeException(nameof(fieldEmissionSourceType), fieldEmissionSourceType, null);
            }
        }

        /// <summary>
        /// Only two condenser lens system variants are mapped, and a value outside them throws.
        /// </summary>
        public static CondenserLensSystem ToOmpCondenserLensSystem(this enCondenserLensSystem condenserLensSystem)
        {
            switch (condenserLensSystem)
            {
                case enCondenserLensSystem.enCondenserLensSystem_Astigmatism_AddOn:
                    return CondenserLensSystem.AstigmatismAddOn;
                case enCondenserLensSystem.enCondenserLensSystem_Extended_Voltage:
                    return CondenserLensSystem.ExtendedVoltage;
                default:
                    throw new ArgumentOutOfRangeException(nameof(condenserLensSystem), condenserLensSystem, null);
            }
        }

        /// <summary>
        /// Three piezo configurations map by name, with STEM becoming Stem and SAA becoming Saa.
        /// Any other value throws.
        /// </summary>
        public static CompuStagePiezoConfiguration ToOmpCompuStagePiezoConfiguration(this enCompuStagePiezoConfiguration compuStagePiezoConfiguration)
        {
            switch (compuStagePiezoConfiguration)
            {
                case enCompuStagePiezoConfiguration.enCompuStagePiezoConfigConventional:
                    return CompuStagePiezoConfiguration.Conventional;
                case enCompuStagePiezoConfiguration.enCompuStagePiezoConfigSTEM:
                    return CompuStagePiezoConfiguration.Stem;
                case enCompuStagePiezoConfiguration.enCompuStagePiezoConfigSAA:
                    return CompuStagePiezoConfiguration.Saa;
                default:
                    throw new ArgumentOutOfRangeException(nameof(compuStagePiezoConfiguration), compuStagePiezoConfiguration, null);
            }
        }
    }
}
