/*
 * Defines the option enums and the IUnknown-based interface through which the server reports
 * versions, product, serial number and fitted options. Strings come from BSTRs, each bool reports
 * one option, and the enum properties return the enums declared here.
 */
namespace IomComercialInfoRCW
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The numbers are the values the server sends; a number that is not listed still becomes an
    /// enum value without error, so a switch over these enums needs a default case.
    /// </summary>
    public enum enProductFamily
    {
        enPFArctica = 0,
        enPFKrios = 1,
        enPFGlacios = 2
    }

    public enum enFieldEmissionSourceType
    {
        enFieldEmissionSourceType_X_FEG = 0,
        enFieldEmissionSourceType_ZBlauFeg = 1,
        enFieldEmissionSourceType_S_FEG = 2
    }

    public enum enCondenserLensSystem
    {
        enCondenserLensSystem_Astigmatism_AddOn = 0,
        enCondenserLensSystem_Extended_Voltage = 1
    }

    public enum enCompuStagePiezoConfiguration
    {
        enCompuStagePiezoConfigConventional = 0,
        enCompuStagePiezoConfigSTEM = 1,
        enCompuStagePiezoConfigSAA = 2
    }

    /// <summary>
    /// The commercial configuration of the microscope as the server reports it: versions, product
    /// and serial, and which options are present.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IConfiguration
    {
        /// <summary>
        /// Calls go through the vtable, so the member order here fixes which server slot each
        /// property reads; reordering or inserting a member misroutes every later call.
        /// </summary>
        string ServerVersion { [return: MarshalAs(UnmanagedType.BStr)] get; }

        string BuildVersion { [return: MarshalAs(UnmanagedType.BStr)] get; }

        enProductFamily ProductFamily { get; }

        string ProductId { [return: MarshalAs(UnmanagedType.BStr)] get; }

        string InstrumentSerial { [return: MarshalAs(UnmanagedType.BStr)] get; }

        enFieldEmissionSourceType FieldEmissionSourceType { get; }

        enCondenserLensSystem CondenserLensSystem { get; }

        enCompuStagePiezoConfiguration CompuStagePiezoConfiguration { get; }

        /// <summary>
        /// With no MarshalAs, each bool is marshaled as a COM VARIANT_BOOL.
        /// </summary>
        bool StemAvailable { get; }

        bool ProbeCorrectorAvailable { get; }

        bool ImageCorrectorAvailable { get; }

        bool FluCamAvailable { get; }

        bool PhasePlateAvailable { get; }

        bool AutomaticAperturesAvailable { get; }

        bool MonochromatorAvailable { get; }

        bool AutomatedCryoBoxAvailable { get; }

        bool AutoloaderAvailable { get; }

        bool LorentzModeAvailable { get; }

        bool EftemAvailable { get; }
    }
}
