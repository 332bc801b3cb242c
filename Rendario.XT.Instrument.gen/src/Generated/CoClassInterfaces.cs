// Coclass interfaces (tlbimp pattern): default interface plus the _Event interface, for each XClass that lists them.
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Rendario.XT.Common.gen;

    /// <summary>
    /// The body is empty, so every member comes from the two bases: one ActiveStage reference
    /// reaches both the IActiveStage members and the event side in IActiveStageEvents_Event.
    /// Because it carries ComImport, Guid and CoClass, C# accepts new ActiveStage(), which the
    /// compiler turns into creating ActiveStageClass and casting the result to this interface. The
    /// same holds for every later entry that has all three attributes.
    /// </summary>
    [ComImport, Guid("3B5C2DE1-A96C-4BB8-8F33-9FFCAE7E504C"), CoClass(typeof(ActiveStageClass))]
    public interface ActiveStage : Rendario.XT.Instrument.gen.IActiveStage, Rendario.XT.Instrument.gen.IActiveStageEvents_Event
    {
    }

    /// <summary>
    /// Same shape as ActiveStage: IActiveStageStateControl supplies the methods and
    /// IActiveStageStateControlEvents_Event the event side. Because the body is empty, any new
    /// member has to be added to one of those bases.
    /// </summary>
    [ComImport, Guid("C9A9910F-C7DB-4B15-BA82-9F4840368CE2"), CoClass(typeof(ActiveStageStateControlClass))]
    public interface ActiveStageStateControl : Rendario.XT.Instrument.gen.IActiveStageStateControl, Rendario.XT.Instrument.gen.IActiveStageStateControlEvents_Event
    {
    }

    /// <summary>
    /// Shares IMementoEvents_Event with Memento further down, so a handler written against that
    /// event interface fits either type. The default interfaces differ: IAlexMemento here, IMemento
    /// there.
    /// </summary>
    [ComImport, Guid("D1C9BDA0-5F86-400B-AC53-015F13027AA2"), CoClass(typeof(AlexMementoClass))]
    public interface AlexMemento : Rendario.XT.Instrument.gen.IAlexMemento, Rendario.XT.Instrument.gen.IMementoEvents_Event
    {
    }

    /// <summary>
    /// Built the same way from IAlignmentProcedure and IAlignmentProcedureEvents_Event; new
    /// AlignmentProcedure() creates AlignmentProcedureClass.
    /// </summary>
    [ComImport, Guid("F437CDDF-E0D4-4820-9F2E-650B5CC77BBE"), CoClass(typeof(AlignmentProcedureClass))]
    public interface AlignmentProcedure : Rendario.XT.Instrument.gen.IAlignmentProcedure, Rendario.XT.Instrument.gen.IAlignmentProcedureEvents_Event
    {
    }

    /// <summary>
    /// Only one base and no _Event interface, so ApertureMapping exposes exactly what
    /// IApertureMapping declares and has no event members.
    /// </summary>
    [ComImport, Guid("894182C5-DD27-41EA-8A9D-0F81ED75AE2A"), CoClass(typeof(ApertureMappingClass))]
    public interface ApertureMapping : Rendario.XT.Instrument.gen.IApertureMapping
    {
    }

    /// <summary>
    /// Apertures pairs IApertures with IAperturesEvents_Event. Despite the similar name it is a
    /// separate type from ApertureMapping above, with a different Guid and CoClass target.
    /// </summary>
    [ComImport, Guid("758449C1-5D08-4E3B-A0F8-19B106D147BA"), CoClass(typeof(AperturesClass))]
    public interface Apertures : Rendario.XT.Instrument.gen.IApertures, Rendario.XT.Instrument.gen.IAperturesEvents_Event
    {
    }

    /// <summary>
    /// Default interface IAutoIdleControl plus IAutoIdleControlEvents_Event; new AutoIdleControl()
    /// yields an AutoIdleControlClass instance seen through this interface.
    /// </summary>
    [ComImport, Guid("C2F6688B-056B-45E8-80B5-E9103CA05862"), CoClass(typeof(AutoIdleControlClass))]
    public interface AutoIdleControl : Rendario.XT.Instrument.gen.IAutoIdleControl, Rendario.XT.Instrument.gen.IAutoIdleControlEvents_Event
    {
    }

    /// <summary>
    /// First of the two grid-holder types; AutomaticQuickFlipGridHolderControl2 below reuses its
    /// event interface unchanged.
    /// </summary>
    [ComImport, Guid("4BFD4974-5CAC-4E14-A711-3690E82A6B84"), CoClass(typeof(AutomaticQuickFlipGridHolderControlClass))]
    public interface AutomaticQuickFlipGridHolderControl : Rendario.XT.Instrument.gen.IAutomaticQuickFlipGridHolderControl, Rendario.XT.Instrument.gen.IAutomaticQuickFlipGridHolderControlEvents_Event
    {
    }

    /// <summary>
    /// Takes the newer IAutomaticQuickFlipGridHolderControl2 as its default interface but the older
    /// IAutomaticQuickFlipGridHolderControlEvents_Event for events. Both grid-holder types
    /// therefore share one event contract, and a change to it touches both.
    /// </summary>
    [ComImport, Guid("84543995-4DFD-413F-AAE9-1987C4BEFF45"), CoClass(typeof(AutomaticQuickFlipGridHolderControl2Class))]
    public interface AutomaticQuickFlipGridHolderControl2 : Rendario.XT.Instrument.gen.IAutomaticQuickFlipGridHolderControl2, Rendario.XT.Instrument.gen.IAutomaticQuickFlipGridHolderControlEvents_Event
    {
    }

    /// <summary>
    /// The holder and socket state controls here each have their own default and event interfaces;
    /// the two share nothing.
    /// </summary>
    [ComImport, Guid("A92D1495-5B3B-4136-8139-C9FBB4DD76E2"), CoClass(typeof(AutomaticQuickFlipHolderStateControlClass))]
    public interface AutomaticQuickFlipHolderStateControl : Rendario.XT.Instrument.gen.IAutomaticQuickFlipHolderStateControl, Rendario.XT.Instrument.gen.IAutomaticQuickFlipHolderStateControlEvents_Event
    {
    }

    [ComImport, Guid("BA6A6C5A-5AE6-400D-AFCD-F6529E3DF7D5"), CoClass(typeof(AutomaticQuickFlipSocketStateControlClass))]
    public interface AutomaticQuickFlipSocketStateControl : Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControl, Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_Event
    {
    }

    /// <summary>
    /// BeamCurrents uses IBeamCurrents as its default interface and IBeamCurrentsEvents_Event for
    /// events.
    /// </summary>
    [ComImport, Guid("24B53B60-0855-4D56-BE86-246D8BD4E995"), CoClass(typeof(BeamCurrentsClass))]
    public interface BeamCurrents : Rendario.XT.Instrument.gen.IBeamCurrents, Rendario.XT.Instrument.gen.IBeamCurrentsEvents_Event
    {
    }

    /// <summary>
    /// BeamOnEdge follows the same two-base pattern with IBeamOnEdge and IBeamOnEdgeEvents_Event.
    /// </summary>
    [ComImport, Guid("396CB32E-DA83-455F-809D-533A146381A4"), CoClass(typeof(BeamOnEdgeClass))]
    public interface BeamOnEdge : Rendario.XT.Instrument.gen.IBeamOnEdge, Rendario.XT.Instrument.gen.IBeamOnEdgeEvents_Event
    {
    }

    /// <summary>
    /// From here the bases are written without the namespace prefix used above. Names declared in
    /// the enclosing namespace take precedence over names brought in by the using directive for
    /// Rendario.XT.Common.gen, so IBulkStageDevice resolves here exactly as a qualified name would,
    /// provided such a type exists in this namespace.
    /// </summary>
    [ComImport, Guid("B5674867-9D1D-475B-822F-BF2207A857A9"), CoClass(typeof(BulkStageDeviceClass))]
    public interface BulkStageDevice : IBulkStageDevice, IBulkStageDeviceEvents_Event
    {
    }

    /// <summary>
    /// BulkStageNavigation pairs IBulkStageNavigation with IBulkStageNavigationEvents_Event; the
    /// bulk-stage device and navigation types keep separate event interfaces.
    /// </summary>
    [ComImport, Guid("C1512FCE-BEE9-4975-B2E0-CC5DF3234D4B"), CoClass(typeof(BulkStageNavigationClass))]
    public interface BulkStageNavigation : IBulkStageNavigation, IBulkStageNavigationEvents_Event
    {
    }

    /// <summary>
    /// CADPositions uses ICADPositions as its default interface and ICADPositionsEvents_Event for
    /// events.
    /// </summary>
    [ComImport, Guid("DDBF0A13-16A9-430D-A9AD-62ED6336E18F"), CoClass(typeof(CADPositionsClass))]
    public interface CADPositions : ICADPositions, ICADPositionsEvents_Event
    {
    }

    /// <summary>
    /// Takes the general IDetectorEvents_Event rather than a CDEM-specific one. ESEM, ETD, ICE,
    /// NOC, QuadBSD, SED, SICD, STEM3, TLD and TLD3 below inherit the same event interface, so a
    /// change to it reaches every one of these detector types.
    /// </summary>
    [ComImport, Guid("26BE9AC7-1F26-47C2-A8E5-BF7108CD7F53"), CoClass(typeof(CDEMClass))]
    public interface CDEM : ICDEM, IDetectorEvents_Event
    {
    }

    /// <summary>
    /// No event base: CameraSimulator offers only ICameraSimulator. new CameraSimulator() still
    /// compiles because ComImport, Guid and CoClass are all present.
    /// </summary>
    [ComImport, Guid("14DDC5C2-8B22-4DD8-96FA-48D8385B4C6D"), CoClass(typeof(CameraSimulatorClass))]
    public interface CameraSimulator : ICameraSimulator
    {
    }

    /// <summary>
    /// CapProbe and CapProbeCalibration below each list a single default interface and no _Event
    /// interface.
    /// </summary>
    [ComImport, Guid("CC447577-BC53-44B7-90E8-A3226DCFE05F"), CoClass(typeof(CapProbeClass))]
    public interface CapProbe : ICapProbe
    {
    }

    [ComImport, Guid("E059724F-24AC-42CB-823C-F8E4CD6D269D"), CoClass(typeof(CapProbeCalibrationClass))]
    public interface CapProbeCalibration : ICapProbeCalibration
    {
    }

    /// <summary>
    /// Carries CoClass but neither ComImport nor Guid. C# accepts new on an interface only when
    /// both ComImport and CoClass are present, so new CoColorSemContext() does not compile and
    /// instances must be obtained another way, though the type can still be declared and passed
    /// around. The same applies to every later entry that lacks ComImport.
    /// </summary>
    [CoClass(typeof(CoColorSemContextClass))]
    public interface CoColorSemContext : IColorSemContext, IColorSemContextEvents_Event
    {
    }

    /// <summary>
    /// Unlike CoColorSemContext just above, this related type has ComImport and a Guid, so new
    /// CoColorSemContextBoundParameters() compiles; it has no event base.
    /// </summary>
    [ComImport, Guid("69CADA59-9DF6-4D50-8F22-6074B22ADC3B"), CoClass(typeof(CoColorSemContextBoundParametersClass))]
    public interface CoColorSemContextBoundParameters : IColorSemContextBoundParameters
    {
    }

    /// <summary>
    /// CoColorSemEdsSource pairs IColorSemEdsSource with its own event interface. The Co prefix
    /// appears only on these type names, not on their bases.
    /// </summary>
    [ComImport, Guid("487D0E16-214C-491A-A598-57BD5971AC4D"), CoClass(typeof(CoColorSemEdsSourceClass))]
    public interface CoColorSemEdsSource : IColorSemEdsSource, IColorSemEdsSourceEvents_Event
    {
    }

    /// <summary>
    /// CoColorSemEmsaUtils has no _Event base, so it exposes only IColorSemEmsaUtils.
    /// </summary>
    [ComImport, Guid("655280F9-9394-45B7-8513-B3945D893B72"), CoClass(typeof(CoColorSemEmsaUtilsClass))]
    public interface CoColorSemEmsaUtils : IColorSemEmsaUtils
    {
    }

    /// <summary>
    /// CoColorSemEngineSelector combines IColorSemEngineSelector with
    /// IColorSemEngineSelectorEvents_Event.
    /// </summary>
    [ComImport, Guid("7375FE0E-B045-4402-88F2-231B45A8CB8C"), CoClass(typeof(CoColorSemEngineSelectorClass))]
    public interface CoColorSemEngineSelector : IColorSemEngineSelector, IColorSemEngineSelectorEvents_Event
    {
    }

    /// <summary>
    /// CoColorSemManager combines IColorSemManager with IColorSemManagerEvents_Event.
    /// </summary>
    [ComImport, Guid("53877E84-CDCA-4EA7-BEE5-F78098634CAF"), CoClass(typeof(CoColorSemManagerClass))]
    public interface CoColorSemManager : IColorSemManager, IColorSemManagerEvents_Event
    {
    }

    /// <summary>
    /// CoFibGunControl and CoFibHVModule below follow the same Co-prefixed naming, each with a
    /// matching event interface.
    /// </summary>
    [ComImport, Guid("3F856E0E-0AF6-467A-A492-43F1B9EEF652"), CoClass(typeof(CoFibGunControlClass))]
    public interface CoFibGunControl : IFibGunControl, IFibGunControlEvents_Event
    {
    }

    [ComImport, Guid("4EBA4ADE-2C60-4756-B023-FD8FCC29341D"), CoClass(typeof(CoFibHVModuleClass))]
    public interface CoFibHVModule : IFibHVModule, IFibHVModuleEvents_Event
    {
    }

    /// <summary>
    /// Inherits IActionEvents_Event, which SmartGrabFrameAction further down also uses, so handlers
    /// for that event interface fit both action types.
    /// </summary>
    [ComImport, Guid("6DEAE095-3F8D-404A-9FCF-B3DD772A42BA"), CoClass(typeof(CompleteFrameActionClass))]
    public interface CompleteFrameAction : ICompleteFrameAction, IActionEvents_Event
    {
    }

    /// <summary>
    /// CompustageDevice and CompustageNavigation each have their own event interface, mirroring the
    /// bulk-stage pair above.
    /// </summary>
    [ComImport, Guid("2701E414-A385-45F5-8DA3-0AC77138662D"), CoClass(typeof(CompustageDeviceClass))]
    public interface CompustageDevice : ICompustageDevice, ICompustageDeviceEvents_Event
    {
    }

    [ComImport, Guid("A401C771-0D35-4B44-9161-C42BFFCAE027"), CoClass(typeof(CompustageNavigationClass))]
    public interface CompustageNavigation : ICompustageNavigation, ICompustageNavigationEvents_Event
    {
    }

    /// <summary>
    /// ConsumableList pairs IConsumableList with IConsumableListEvents_Event.
    /// </summary>
    [ComImport, Guid("C7249F14-2BF5-43EE-991E-28C34F699D3A"), CoClass(typeof(ConsumableListClass))]
    public interface ConsumableList : IConsumableList, IConsumableListEvents_Event
    {
    }

    /// <summary>
    /// Its only base is IConsumableList, the same default interface ConsumableList uses, and it has
    /// no event base. It therefore exposes the members of ConsumableList without the events.
    /// </summary>
    [ComImport, Guid("C7249F14-2BF5-43EE-991E-28C34F699D3A"), CoClass(typeof(ConsumableListEntryClass))]
    public interface ConsumableListEntry : IConsumableList
    {
    }

    /// <summary>
    /// Start of the ControlItem run. Each entry pairs an IControlItem default interface with its
    /// matching event interface, and within this run no two entries share an event interface.
    /// </summary>
    [ComImport, Guid("F291968D-52E5-4566-A425-B44062193C45"), CoClass(typeof(ControlItemDetectorModeClass))]
    public interface ControlItemDetectorMode : IControlItemDetectorMode, IControlItemDetectorModeEvents_Event
    {
    }

    [ComImport, Guid("B87703F3-DB47-4B79-9EE6-42E13388B98C"), CoClass(typeof(ControlItemDetectorTypeClass))]
    public interface ControlItemDetectorType : IControlItemDetectorType, IControlItemDetectorTypeEvents_Event
    {
    }

    [ComImport, Guid("473CD713-CD73-4794-9242-C4E1463BA7A4"), CoClass(typeof(ControlItemDynamicContrastModeClass))]
    public interface ControlItemDynamicContrastMode : IControlItemDynamicContrastMode, IControlItemDynamicContrastModeEvents_Event
    {
    }

    [ComImport, Guid("1FD0375C-7D88-46EC-AF99-866AC1C38CDB"), CoClass(typeof(ControlItemExternalTransferStateClass))]
    public interface ControlItemExternalTransferState : IControlItemExternalTransferState, IControlItemExternalTransferStateEvents_Event
    {
    }

    [ComImport, Guid("A7C081F8-E4EA-4746-AC30-4DE4E82F8F31"), CoClass(typeof(ControlItemFegForcedStartTypeClass))]
    public interface ControlItemFegForcedStartType : IControlItemFegForcedStartType, IControlItemFegForcedStartTypeEvents_Event
    {
    }

    /// <summary>
    /// ControlItemFegSourceMode sits between the forced-start and state-machine control items, and
    /// each of the three Feg entries keeps a separate event interface.
    /// </summary>
    [ComImport, Guid("1967B165-9B33-4445-A829-3C8AC94B7D44"), CoClass(typeof(ControlItemFegSourceModeClass))]
    public interface ControlItemFegSourceMode : IControlItemFegSourceMode, IControlItemFegSourceModeEvents_Event
    {
    }

    [ComImport, Guid("577FDFC2-F387-4E89-B92F-90B084AD5612"), CoClass(typeof(ControlItemFegStateMachineClass))]
    public interface ControlItemFegStateMachine : IControlItemFegStateMachine, IControlItemFegStateMachineEvents_Event
    {
    }

    /// <summary>
    /// Declared internal rather than public, unlike most entries here, which limits it to this
    /// assembly and any friend assemblies.
    /// </summary>
    [ComImport, Guid("0F2111FA-C04D-4E3E-BAB6-D86209597D43"), CoClass(typeof(ControlItemGenericModeClass))]
    internal interface ControlItemGenericMode : IControlItemGenericMode, IControlItemGenericModeEvents_Event
    {
    }

    [ComImport, Guid("D5C39229-D4C0-488C-8D89-4FD5B97E00CC"), CoClass(typeof(ControlItemHolderPresenceStateClass))]
    public interface ControlItemHolderPresenceState : IControlItemHolderPresenceState, IControlItemHolderPresenceStateEvents_Event
    {
    }

    [ComImport, Guid("B1CB98F4-B865-4664-80BD-02122D018E95"), CoClass(typeof(ControlItemPlasmaCleaningModeClass))]
    public interface ControlItemPlasmaCleaningMode : IControlItemPlasmaCleaningMode, IControlItemPlasmaCleaningModeEvents_Event
    {
    }

    /// <summary>
    /// ControlItemPoleTip pairs IControlItemPoleTip with IControlItemPoleTipEvents_Event.
    /// </summary>
    [ComImport, Guid("4F0B5525-4C37-49C7-AAE5-6497D9A76FCD"), CoClass(typeof(ControlItemPoleTipClass))]
    public interface ControlItemPoleTip : IControlItemPoleTip, IControlItemPoleTipEvents_Event
    {
    }

    [ComImport, Guid("99DFFB8D-40E8-4E08-90B3-ECCB21A96280"), CoClass(typeof(ControlItemScanModeClass))]
    public interface ControlItemScanMode : IControlItemScanMode, IControlItemScanModeEvents_Event
    {
    }

    [ComImport, Guid("2485014D-CE1A-48C8-8B89-2DE3C436A17B"), CoClass(typeof(ControlItemSemOpticalModeClass))]
    public interface ControlItemSemOpticalMode : IControlItemSemOpticalMode, IControlItemSemOpticalModeEvents_Event
    {
    }

    /// <summary>
    /// CutEdgeCalibration lists only ICutEdgeCalibration, so it has no event members.
    /// </summary>
    [ComImport, Guid("F9286456-DE90-4AB4-8171-C932AF9C2DA9"), CoClass(typeof(CutEdgeCalibrationClass))]
    public interface CutEdgeCalibration : ICutEdgeCalibration
    {
    }

    /// <summary>
    /// IDBBeamPositioningEvents_Event is shared by DBBeamPositioning and by the electron, infrared
    /// and ion variants that follow. All four raise through one event contract, while each has its
    /// own default interface.
    /// </summary>
    [ComImport, Guid("A644DF39-20C5-458C-A564-D77CF88BA02A"), CoClass(typeof(DBBeamPositioningClass))]
    public interface DBBeamPositioning : IDBBeamPositioning, IDBBeamPositioningEvents_Event
    {
    }

    [ComImport, Guid("4E71E152-B596-4CA7-87A8-1B5AD75D9A3A"), CoClass(typeof(DBElectronBeamPositioningClass))]
    public interface DBElectronBeamPositioning : IDBElectronBeamPositioning, IDBBeamPositioningEvents_Event
    {
    }

    /// <summary>
    /// DBHeightmap sits among those positioning types but keeps its own IDBHeightmapEvents_Event.
    /// </summary>
    [ComImport, Guid("C1BA26EA-C2E9-4155-8A9F-5F19B10F667D"), CoClass(typeof(DBHeightmapClass))]
    public interface DBHeightmap : IDBHeightmap, IDBHeightmapEvents_Event
    {
    }

    /// <summary>
    /// The default interface is spelled IDBInfraRedBeamPositioning with a capital R, while this
    /// type is DBInfraredBeamPositioning. C# names are case-sensitive, so references must use each
    /// spelling exactly.
    /// </summary>
    [ComImport, Guid("1DDF431B-2559-4553-9D36-920121CA0912"), CoClass(typeof(DBInfraredBeamPositioningClass))]
    public interface DBInfraredBeamPositioning : IDBInfraRedBeamPositioning, IDBBeamPositioningEvents_Event
    {
    }

    [ComImport, Guid("D8E9CC3E-82C2-494B-B9C0-E21391F210DD"), CoClass(typeof(DBIonBeamPositioningClass))]
    public interface DBIonBeamPositioning : IDBIonBeamPositioning, IDBBeamPositioningEvents_Event
    {
    }

    /// <summary>
    /// EBeamChargeNeutralizer combines IEBeamChargeNeutralizer with
    /// IEBeamChargeNeutralizerEvents_Event.
    /// </summary>
    [ComImport, Guid("8BB9C94A-276E-48B5-B41C-129BBCF5DFA7"), CoClass(typeof(EBeamChargeNeutralizerClass))]
    public interface EBeamChargeNeutralizer : IEBeamChargeNeutralizer, IEBeamChargeNeutralizerEvents_Event
    {
    }

    /// <summary>
    /// ESEM uses the shared IDetectorEvents_Event, like CDEM above.
    /// </summary>
    [ComImport, Guid("ED8D04F2-493D-482E-AFB8-1B211F857EB1"), CoClass(typeof(ESEMClass))]
    public interface ESEM : IESEM, IDetectorEvents_Event
    {
    }

    [ComImport, Guid("1E9BF165-953E-4EEF-A88A-C0412BC9141D"), CoClass(typeof(ETDClass))]
    public interface ETD : IETD, IDetectorEvents_Event
    {
    }

    /// <summary>
    /// ICPBeamEvents_Event is shared by ElectronBeam, FEGElectronBeam, IonBeam and
    /// TungstenElectronBeam, so all four beam types expose one event contract over different
    /// default interfaces.
    /// </summary>
    [ComImport, Guid("F28C4B6D-E137-45BD-BEE8-EB076F59A20C"), CoClass(typeof(ElectronBeamClass))]
    public interface ElectronBeam : IElectronBeam, ICPBeamEvents_Event
    {
    }

    /// <summary>
    /// ElectronBeamAngleTypeForCP2Control has its own default and event interfaces, outside the
    /// shared beam events.
    /// </summary>
    [ComImport, Guid("0C863B3D-166C-48BA-9A62-B66AA8B86AA1"), CoClass(typeof(ElectronBeamAngleTypeForCP2ControlClass))]
    public interface ElectronBeamAngleTypeForCP2Control : IElectronBeamAngleTypeForCP2Control, IElectronBeamAngleTypeForCP2ControlEvents_Event
    {
    }

    [ComImport, Guid("9F9D7216-7E9D-4EC9-A1EF-845BD2BBE271"), CoClass(typeof(ElectronBeamBeamModeControlClass))]
    public interface ElectronBeamBeamModeControl : IElectronBeamBeamModeControl, IElectronBeamBeamModeControlEvents_Event
    {
    }

    /// <summary>
    /// The type is named ElectronBeamLensMode, but both bases carry the Control suffix
    /// (IElectronBeamLensModeControl and its event interface), so search for them by those names.
    /// </summary>
    [ComImport, Guid("C892B751-88E8-4679-BFF1-ACE8BB8BE57A"), CoClass(typeof(ElectronBeamLensModeClass))]
    public interface ElectronBeamLensMode : IElectronBeamLensModeControl, IElectronBeamLensModeControlEvents_Event
    {
    }

    /// <summary>
    /// ElectronSource is built on ISchottkySource alone, with no event base. Its Guid is written in
    /// lower case; Guid strings parse without regard to case, so this is the same value as the
    /// upper-case form.
    /// </summary>
    [ComImport, Guid("dd4ef03e-f222-4a41-ac95-8e355da70df5"), CoClass(typeof(ElectronSourceClass))]
    public interface ElectronSource : ISchottkySource
    {
    }

    /// <summary>
    /// ExchangeDevices has only IExchangeDevices and no event interface.
    /// </summary>
    [ComImport, Guid("FEE58E55-0096-4125-8C32-F2B83DDBB2D8"), CoClass(typeof(ExchangeDevicesClass))]
    public interface ExchangeDevices : IExchangeDevices
    {
    }

    [ComImport, Guid("B2653355-8A0D-427E-9D5C-635EF38D4A22"), CoClass(typeof(ExternalModeSettingsClass))]
    public interface ExternalModeSettings : IExternalModeSettings, IExternalModeSettingsEvents_Event
    {
    }

    /// <summary>
    /// FEGElectronBeam joins the ICPBeamEvents_Event group, with IFEGElectronBeam as its default
    /// interface.
    /// </summary>
    [ComImport, Guid("3FFA52FB-407A-42A6-886E-0D678C068CBA"), CoClass(typeof(FEGElectronBeamClass))]
    public interface FEGElectronBeam : IFEGElectronBeam, ICPBeamEvents_Event
    {
    }

    [ComImport, Guid("30273279-1DB4-4AFB-8DEE-E13CD42F4A98"), CoClass(typeof(FibGunControlStateControlClass))]
    public interface FibGunControlStateControl : IFibGunControlStateControl, IFibGunControlStateControlEvents_Event
    {
    }

    /// <summary>
    /// FibSourceDisruption and FibSourceHeat below each have their own event interface.
    /// </summary>
    [ComImport, Guid("D5C72D85-F3D5-44E2-BBEA-B9A1A9590A55"), CoClass(typeof(FibSourceDisruptionClass))]
    public interface FibSourceDisruption : IFibSourceDisruption, IFibSourceDisruptionEvents_Event
    {
    }

    [ComImport, Guid("294F7955-3482-43A9-B5A7-DFEA4ECF5693"), CoClass(typeof(FibSourceHeatClass))]
    public interface FibSourceHeat : IFibSourceHeat, IFibSourceHeatEvents_Event
    {
    }

    /// <summary>
    /// HolderConfig lacks ComImport and Guid, so new HolderConfig() is not available, as explained
    /// at CoColorSemContext.
    /// </summary>
    [CoClass(typeof(HolderConfigClass))]
    public interface HolderConfig : IHolderConfig, IHolderConfigEvents_Event
    {
    }

    /// <summary>
    /// ICE is a detector on the shared IDetectorEvents_Event but, unlike the other detectors here,
    /// has no ComImport or Guid.
    /// </summary>
    [CoClass(typeof(ICEClass))]
    public interface ICE : IICE, IDetectorEvents_Event
    {
    }

    /// <summary>
    /// IRCameraDetector uses IIRDetectorEvents_Event rather than the IDetectorEvents_Event shared
    /// by the other detectors, and it also has no ComImport or Guid.
    /// </summary>
    [CoClass(typeof(IRCameraDetectorClass))]
    public interface IRCameraDetector : IIRCameraDetector, IIRDetectorEvents_Event
    {
    }

    /// <summary>
    /// ImageDataSource has an event base. The plural ImageDataSources below has none and uses a
    /// different default interface.
    /// </summary>
    [ComImport, Guid("9FE0DE1E-C783-419F-8ECA-377A9EA5D775"), CoClass(typeof(ImageDataSourceClass))]
    public interface ImageDataSource : IImageDataSource, IImageDataSourceEvents_Event
    {
    }

    [ComImport, Guid("29CF59B4-3399-4FA5-9F14-74CE9A7F6F9F"), CoClass(typeof(ImageDataSourcesClass))]
    public interface ImageDataSources : IImageDataSources
    {
    }

    /// <summary>
    /// Of the three image simulators, only ImageSimulator3 has an event base; ImageSimulator and
    /// ImageSimulator2 expose their default interfaces alone.
    /// </summary>
    [ComImport, Guid("E22389BB-6DE6-4DFF-B4C6-7D7BE08EB946"), CoClass(typeof(ImageSimulatorClass))]
    public interface ImageSimulator : IImageSimulator
    {
    }

    [ComImport, Guid("01F3D713-9F5F-4167-BC58-7E13E2C6150C"), CoClass(typeof(ImageSimulator2Class))]
    public interface ImageSimulator2 : IImageSimulator2
    {
    }

    [ComImport, Guid("97EFE8C8-FF4A-4BD8-94B6-A571EB761874"), CoClass(typeof(ImageSimulator3Class))]
    public interface ImageSimulator3 : IImageSimulator3, IImageSimulator3Events_Event
    {
    }

    /// <summary>
    /// ImageSource and InfraredBeam below have no event base, and InfraredBeam also sits outside
    /// the ICPBeamEvents_Event beam group.
    /// </summary>
    [ComImport, Guid("00A74075-BC17-4A80-AA4C-FA688DA17108"), CoClass(typeof(ImageSourceClass))]
    public interface ImageSource : IImageSource
    {
    }

    [ComImport, Guid("02FD515B-FDE0-432B-B028-FD382D0AF4BE"), CoClass(typeof(InfraredBeamClass))]
    public interface InfraredBeam : IInfraredBeam
    {
    }

    /// <summary>
    /// Named InstalledPLAControl but built on IControlItemInstalledPLAMode and
    /// IPlaInsertTypeModeEvents_Event. The base names share no stem with the type name, so search
    /// by the base names when changing it.
    /// </summary>
    [ComImport, Guid("E183CF44-AA31-46E3-BF45-E2670134898E"), CoClass(typeof(InstalledPLAControlClass))]
    public interface InstalledPLAControl : IControlItemInstalledPLAMode, IPlaInsertTypeModeEvents_Event
    {
    }

    /// <summary>
    /// IonBeam is the third member of the ICPBeamEvents_Event group, with IIonBeam as its default
    /// interface.
    /// </summary>
    [ComImport, Guid("197E8BAC-7A57-4043-9B40-5E19AB7A2CC2"), CoClass(typeof(IonBeamClass))]
    public interface IonBeam : IIonBeam, ICPBeamEvents_Event
    {
    }

    /// <summary>
    /// LMIS exposes ILMIS only and has no events.
    /// </summary>
    [ComImport, Guid("8169A082-8563-43A0-A11A-62E625810C0A"), CoClass(typeof(LMISClass))]
    public interface LMIS : ILMIS
    {
    }

    [ComImport, Guid("69E6A024-3DBE-42AB-8152-8FA90FD585E8"), CoClass(typeof(LeakCurrentPredictorClass))]
    public interface LeakCurrentPredictor : ILeakCurrentPredictor, ILeakCurrentPredictorEvents_Event
    {
    }

    /// <summary>
    /// LevelingSystemLevelingState takes ILevelingStateControl and
    /// ILevelingStateControlEvents_Event; its name does not match its bases.
    /// </summary>
    [ComImport, Guid("09E15775-490C-4CEC-9020-FDA1CB028BDF"), CoClass(typeof(LevelingSystemLevelingStateClass))]
    public interface LevelingSystemLevelingState : ILevelingStateControl, ILevelingStateControlEvents_Event
    {
    }

    [ComImport, Guid("AFD841B1-820E-41FE-9049-43A16BE2C981"), CoClass(typeof(LineModeSettingsClass))]
    public interface LineModeSettings : ILineModeSettings, ILineModeSettingsEvents_Event
    {
    }

    /// <summary>
    /// LoadlockExchangeDevice has CoClass without ComImport or Guid, while ManualExchangeDevice two
    /// entries below has all three, so only the latter accepts new on the interface.
    /// </summary>
    [CoClass(typeof(LoadlockExchangeDeviceClass))]
    public interface LoadlockExchangeDevice : ILoadlockExchangeDevice, ILoadlockExchangeDeviceEvents_Event
    {
    }

    /// <summary>
    /// Manipulator combines IManipulator with IManipulatorEvents_Event.
    /// </summary>
    [ComImport, Guid("FAFE56E0-93D4-40A6-9A9E-101CA2F174CF"), CoClass(typeof(ManipulatorClass))]
    public interface Manipulator : IManipulator, IManipulatorEvents_Event
    {
    }

    [ComImport, Guid("890C5EE2-47A3-46BD-8762-AD4536AA2317"), CoClass(typeof(ManualExchangeDeviceClass))]
    public interface ManualExchangeDevice : IManualExchangeDevice, IManualExchangeDeviceEvents_Event
    {
    }

    /// <summary>
    /// Memento shares IMementoEvents_Event with AlexMemento.
    /// </summary>
    [ComImport, Guid("547A7C34-E2E0-4545-8298-361573587878"), CoClass(typeof(MementoClass))]
    public interface Memento : IMemento, IMementoEvents_Event
    {
    }

    /// <summary>
    /// MessageList pairs IMessageList with IMessageListEvents_Event.
    /// </summary>
    [ComImport, Guid("A97E18D8-8390-425D-8DC8-70EB1ECDD040"), CoClass(typeof(MessageListClass))]
    public interface MessageList : IMessageList, IMessageListEvents_Event
    {
    }

    [ComImport, Guid("3A33F1CF-D481-4094-BB8D-38EFC2FB3281"), CoClass(typeof(MixParametersClass))]
    public interface MixParameters : IMixParameters, IMixParametersEvents_Event
    {
    }

    /// <summary>
    /// MultiGis has no event base, while the gas, gases, nozzle and unit types below all carry one.
    /// </summary>
    [ComImport, Guid("90E1A004-6DA1-4690-BFAD-C304FFEC89B4"), CoClass(typeof(MultiGisClass))]
    public interface MultiGis : IMultiGis
    {
    }

    [ComImport, Guid("3A2506FC-7871-46B8-BA96-F33F249A85DE"), CoClass(typeof(MultiGisGasClass))]
    public interface MultiGisGas : IMultiGisGas, IMultiGisGasEvents_Event
    {
    }

    [ComImport, Guid("6F518CCA-7AF3-45CD-B799-41777D1F38B3"), CoClass(typeof(MultiGisGasesClass))]
    public interface MultiGisGases : IMultiGisGases, IMultiGisGasesEvents_Event
    {
    }

    /// <summary>
    /// MultiGisNozzle takes IRetractableDeviceEvents_Event rather than a nozzle-specific interface;
    /// RetractableDevice uses the same event interface later on.
    /// </summary>
    [ComImport, Guid("61F848A8-4A84-4BA9-8029-D55A2090B6A4"), CoClass(typeof(MultiGisNozzleClass))]
    public interface MultiGisNozzle : IMultiGisNozzle, IRetractableDeviceEvents_Event
    {
    }

    [ComImport, Guid("64DAEB97-2DA2-4D52-918D-966686EDC1FE"), CoClass(typeof(MultiGisUnitClass))]
    public interface MultiGisUnit : IMultiGisUnit, IMultiGisUnitEvents_Event
    {
    }

    /// <summary>
    /// MultiPositionRetractableDevice keeps its own event interface, separate from the
    /// retractable-device one used by MultiGisNozzle.
    /// </summary>
    [ComImport, Guid("D36270E0-725C-11EE-B962-0242AC120002"), CoClass(typeof(MultiPositionRetractableDeviceClass))]
    public interface MultiPositionRetractableDevice : IMultiPositionRetractableDevice, IMultiPositionRetractableDeviceEvents_Event
    {
    }

    [ComImport, Guid("FBCB32BA-0D7D-4E8B-8334-BB44231C156C"), CoClass(typeof(NOCClass))]
    public interface NOC : INOC, IDetectorEvents_Event
    {
    }

    /// <summary>
    /// NanochemixGas uses unqualified base names, while the nozzle and status entries right after
    /// it use fully qualified ones. Both forms resolve the same way, as described at
    /// BulkStageDevice.
    /// </summary>
    [ComImport, Guid("1EFF7DAD-E991-45FA-B501-889D09DD79B4"), CoClass(typeof(NanochemixGasClass))]
    public interface NanochemixGas : INanochemixGas, INanochemixGasEvents_Event
    {
    }

    [ComImport, Guid("11624284-3CC6-41E2-9207-8EB53D168985"), CoClass(typeof(NanochemixNozzleClass))]
    public interface NanochemixNozzle : Rendario.XT.Instrument.gen.INanochemixNozzle, Rendario.XT.Instrument.gen.INanochemixNozzleEvents_Event
    {
    }

    [ComImport, Guid("D8813EAA-2FB2-428A-B27E-45E833D952D7"), CoClass(typeof(NanochemixStatusClass))]
    public interface NanochemixStatus : Rendario.XT.Instrument.gen.INanochemixStatus, Rendario.XT.Instrument.gen.INanochemixStatusEvents_Event
    {
    }

    /// <summary>
    /// Navigation combines INavigation with INavigationEvents_Event; NavigationRestrictions below
    /// is a separate type with its own pair.
    /// </summary>
    [ComImport, Guid("101E2CB1-EAA5-46BF-9770-0B7B440A1DFC"), CoClass(typeof(NavigationClass))]
    public interface Navigation : Rendario.XT.Instrument.gen.INavigation, Rendario.XT.Instrument.gen.INavigationEvents_Event
    {
    }

    [ComImport, Guid("DE51D0C6-2BB3-4188-BCCD-A6F8EC65F559"), CoClass(typeof(NavigationRestrictionsClass))]
    public interface NavigationRestrictions : Rendario.XT.Instrument.gen.INavigationRestrictions, Rendario.XT.Instrument.gen.INavigationRestrictionsEvents_Event
    {
    }

    /// <summary>
    /// The event base comes from Rendario.XT.Common.gen, not from this namespace:
    /// IControlItemBooleanEvents_Event is written fully qualified. The float variant below takes
    /// IControlItemFloatEvents_Event from the same place.
    /// </summary>
    [ComImport, Guid("776B89D3-B1C4-49DD-81A7-E7FDCC0B2B65"), CoClass(typeof(NoDegaussControlItemBooleanClass))]
    public interface NoDegaussControlItemBoolean : Rendario.XT.Instrument.gen.INoDegaussControlItemBoolean, Rendario.XT.Common.gen.IControlItemBooleanEvents_Event
    {
    }

    [ComImport, Guid("0756AD6C-A135-4380-A3BD-AF9F1F5F57BA"), CoClass(typeof(NoDegaussControlItemFloatClass))]
    public interface NoDegaussControlItemFloat : Rendario.XT.Instrument.gen.INoDegaussControlItemFloat, Rendario.XT.Common.gen.IControlItemFloatEvents_Event
    {
    }

    /// <summary>
    /// Normalization exposes only INormalization.
    /// </summary>
    [ComImport, Guid("CA3B5E9B-7FD5-4C74-8E74-80CA18C12999"), CoClass(typeof(NormalizationClass))]
    public interface Normalization : Rendario.XT.Instrument.gen.INormalization
    {
    }

    /// <summary>
    /// Both object-model service types take IRendarioObjectmodelObject from Rendario.XT.Common.gen
    /// as their only base, have no event interface, and lack ComImport and Guid. They differ only
    /// in the class named by CoClass.
    /// </summary>
    [CoClass(typeof(ObjectmodelServiceObjectClass))]
    public interface ObjectmodelServiceObject : Rendario.XT.Common.gen.IRendarioObjectmodelObject
    {
    }

    [CoClass(typeof(ObjectmodelServiceObjectProxyClass))]
    public interface ObjectmodelServiceObjectProxy : Rendario.XT.Common.gen.IRendarioObjectmodelObject
    {
    }

    /// <summary>
    /// Start of the Parameter types. All of them lack ComImport and Guid except ParameterAxesMask2,
    /// so new works on that one alone.
    /// </summary>
    [CoClass(typeof(ParameterAreaCalculationClass))]
    public interface ParameterAreaCalculation : Rendario.XT.Instrument.gen.IParameterAreaCalculation, Rendario.XT.Instrument.gen.IParameterAreaCalculationEvents_Event
    {
    }

    /// <summary>
    /// The one Parameter type with ComImport and a Guid; new ParameterAxesMask2() creates
    /// ParameterAxesMask2Class.
    /// </summary>
    [ComImport, Guid("73DCDE74-A664-4DE2-AE67-0D69435D8D64"), CoClass(typeof(ParameterAxesMask2Class))]
    public interface ParameterAxesMask2 : Rendario.XT.Instrument.gen.IParameterAxesMask2, Rendario.XT.Instrument.gen.IParameterAxesMask2Events_Event
    {
    }

    [CoClass(typeof(ParameterCircularScanDirectionClass))]
    public interface ParameterCircularScanDirection : Rendario.XT.Instrument.gen.IParameterCircularScanDirection, Rendario.XT.Instrument.gen.IParameterCircularScanDirectionEvents_Event
    {
    }

    [CoClass(typeof(ParameterCircularScanTypeClass))]
    public interface ParameterCircularScanType : Rendario.XT.Instrument.gen.IParameterCircularScanType, Rendario.XT.Instrument.gen.IParameterCircularScanTypeEvents_Event
    {
    }

    /// <summary>
    /// From ParameterDBBeamType on, the bases are written unqualified again.
    /// </summary>
    [CoClass(typeof(ParameterDBBeamTypeClass))]
    public interface ParameterDBBeamType : IParameterDBBeamType, IParameterDBBeamTypeEvents_Event
    {
    }

    [CoClass(typeof(ParameterEndpointAlgorithmTypeClass))]
    public interface ParameterEndpointAlgorithmType : IParameterEndpointAlgorithmType, IParameterEndpointAlgorithmTypeEvents_Event
    {
    }

    [CoClass(typeof(ParameterEndpointSignalTypeClass))]
    public interface ParameterEndpointSignalType : IParameterEndpointSignalType, IParameterEndpointSignalTypeEvents_Event
    {
    }

    [CoClass(typeof(ParameterEndpointTypeClass))]
    public interface ParameterEndpointType : IParameterEndpointType, IParameterEndpointTypeEvents_Event
    {
    }

    [CoClass(typeof(ParameterFillStyleClass))]
    public interface ParameterFillStyle : IParameterFillStyle, IParameterFillStyleEvents_Event
    {
    }

    /// <summary>
    /// ParameterMillMode pairs IParameterMillMode with IParameterMillModeEvents_Event and, like its
    /// neighbours, has no ComImport.
    /// </summary>
    [CoClass(typeof(ParameterMillModeClass))]
    public interface ParameterMillMode : IParameterMillMode, IParameterMillModeEvents_Event
    {
    }

    [CoClass(typeof(ParameterPolygonScanTypeClass))]
    public interface ParameterPolygonScanType : IParameterPolygonScanType, IParameterPolygonScanTypeEvents_Event
    {
    }

    [CoClass(typeof(ParameterRCSScanMethodClass))]
    public interface ParameterRCSScanMethod : IParameterRCSScanMethod, IParameterRCSScanMethodEvents_Event
    {
    }

    [CoClass(typeof(ParameterRectangularScanDirectionClass))]
    public interface ParameterRectangularScanDirection : IParameterRectangularScanDirection, IParameterRectangularScanDirectionEvents_Event
    {
    }

    [CoClass(typeof(ParameterRectangularScanTypeClass))]
    public interface ParameterRectangularScanType : IParameterRectangularScanType, IParameterRectangularScanTypeEvents_Event
    {
    }

    /// <summary>
    /// ParameterScanDirection closes the Parameter run. It is a separate type from the rectangular
    /// and circular scan-direction parameters above, each of which has its own event interface.
    /// </summary>
    [CoClass(typeof(ParameterScanDirectionClass))]
    public interface ParameterScanDirection : IParameterScanDirection, IParameterScanDirectionEvents_Event
    {
    }

    /// <summary>
    /// PatternBitmap and PatternCircle carry ComImport and Guid, but the pattern types from
    /// PatternCleaningCrossSection through PatternList do not; ComImport resumes at PatternLists.
    /// </summary>
    [ComImport, Guid("F5873D73-800D-421A-8A7B-1888845398EF"), CoClass(typeof(PatternBitmapClass))]
    public interface PatternBitmap : IPatternBitmap, IPatternBitmapEvents_Event
    {
    }

    [ComImport, Guid("7EC0E919-B356-4AA1-ADD0-F25B42322656"), CoClass(typeof(PatternCircleClass))]
    public interface PatternCircle : IPatternCircle, IPatternCircleEvents_Event
    {
    }

    [CoClass(typeof(PatternCleaningCrossSectionClass))]
    public interface PatternCleaningCrossSection : IPatternCleaningCrossSection, IPatternCleaningCrossSectionEvents_Event
    {
    }

    /// <summary>
    /// PatternEngine and PatternEngine2 share IPatternEngineEvents_Event while having different
    /// default interfaces.
    /// </summary>
    [CoClass(typeof(PatternEngineClass))]
    public interface PatternEngine : IPatternEngine, IPatternEngineEvents_Event
    {
    }

    [CoClass(typeof(PatternEngine2Class))]
    public interface PatternEngine2 : IPatternEngine2, IPatternEngineEvents_Event
    {
    }

    /// <summary>
    /// PatternEngines has its own event interface, separate from the one the two engines share.
    /// </summary>
    [CoClass(typeof(PatternEnginesClass))]
    public interface PatternEngines : IPatternEngines, IPatternEnginesEvents_Event
    {
    }

    /// <summary>
    /// PatternFactory has neither an event base nor ComImport, so it adds nothing beyond
    /// IPatternFactory and cannot be created with new.
    /// </summary>
    [CoClass(typeof(PatternFactoryClass))]
    public interface PatternFactory : IPatternFactory
    {
    }

    [CoClass(typeof(PatternGroupClass))]
    public interface PatternGroup : IPatternGroup, IPatternGroupEvents_Event
    {
    }

    [CoClass(typeof(PatternLineClass))]
    public interface PatternLine : IPatternLine, IPatternLineEvents_Event
    {
    }

    [CoClass(typeof(PatternListClass))]
    public interface PatternList : IPatternList, IPatternListEvents_Event
    {
    }

    /// <summary>
    /// PatternLists exposes IPatternLists only. Unlike PatternList, which lacks ComImport, it can
    /// be created with new.
    /// </summary>
    [ComImport, Guid("359DD232-E1F7-4723-9AC9-BF065853AFFE"), CoClass(typeof(PatternListsClass))]
    public interface PatternLists : IPatternLists
    {
    }

    [ComImport, Guid("3EAF738F-8338-4FD6-AA86-5D567BCF20CD"), CoClass(typeof(PatternPointsClass))]
    public interface PatternPoints : IPatternPoints, IPatternPointsEvents_Event
    {
    }

    [ComImport, Guid("6B0800FE-3CAF-4C19-B5D7-940BD0A7FEC7"), CoClass(typeof(PatternPolyLineClass))]
    public interface PatternPolyLine : IPatternPolyLine, IPatternPolyLineEvents_Event
    {
    }

    [ComImport, Guid("68B184B2-C4B2-4F21-B3CE-95AEEB4DA415"), CoClass(typeof(PatternPolygonClass))]
    public interface PatternPolygon : IPatternPolygon, IPatternPolygonEvents_Event
    {
    }

    [ComImport, Guid("BC13C762-5040-4BA3-824C-DF996CE52E48"), CoClass(typeof(PatternRectangleClass))]
    public interface PatternRectangle : IPatternRectangle, IPatternRectangleEvents_Event
    {
    }

    /// <summary>
    /// PatternRectangleBase takes IPatternShapeEvents_Event, the same event interface as
    /// PatternShape, rather than a rectangle-specific one; PatternRectangle keeps its own
    /// IPatternRectangleEvents_Event.
    /// </summary>
    [ComImport, Guid("083B42E3-A412-42C0-A220-4751193C8D68"), CoClass(typeof(PatternRectangleBaseClass))]
    public interface PatternRectangleBase : IPatternRectangleBase, IPatternShapeEvents_Event
    {
    }

    [ComImport, Guid("693BFD14-5B8E-4A7A-8719-CF3F9857435D"), CoClass(typeof(PatternRegularCrossSectionClass))]
    public interface PatternRegularCrossSection : IPatternRegularCrossSection, IPatternRegularCrossSectionEvents_Event
    {
    }

    [ComImport, Guid("320AE73D-FA18-40A6-970E-991CCA2D448A"), CoClass(typeof(PatternShapeClass))]
    public interface PatternShape : IPatternShape, IPatternShapeEvents_Event
    {
    }

    [ComImport, Guid("2A9E8C91-5AD9-4662-B40B-617AA6BB1BB4"), CoClass(typeof(PatternStreamFileClass))]
    public interface PatternStreamFile : IPatternStreamFile, IPatternStreamFileEvents_Event
    {
    }

    /// <summary>
    /// Patterning lists only IPatterning and has no events.
    /// </summary>
    [ComImport, Guid("80B2F5AC-BF6C-4D98-AE96-791749AA377F"), CoClass(typeof(PatterningClass))]
    public interface Patterning : IPatterning
    {
    }

    [ComImport, Guid("549D7EC6-A076-4570-A8F1-1CDC52DC6AB7"), CoClass(typeof(PeriodicMeasurementClass))]
    public interface PeriodicMeasurement : IPeriodicMeasurement, IPeriodicMeasurementEvents_Event
    {
    }

    /// <summary>
    /// Positioning is built on IDBPositioning and IDBPositioningEvents_Event, while Positioning2
    /// uses IPositioning2 and its own event interface; the two have no base in common.
    /// </summary>
    [ComImport, Guid("5CB18876-4447-4867-8632-6ACD7548B9C6"), CoClass(typeof(PositioningClass))]
    public interface Positioning : IDBPositioning, IDBPositioningEvents_Event
    {
    }

    [ComImport, Guid("7E93557E-E955-46BA-87AB-B0CD3BA2794C"), CoClass(typeof(Positioning2Class))]
    public interface Positioning2 : IPositioning2, IPositioning2Events_Event
    {
    }

    /// <summary>
    /// QuadBSD is another detector on IDetectorEvents_Event.
    /// </summary>
    [ComImport, Guid("CFEF281F-1D6C-4A0B-A90E-2A2E2708409D"), CoClass(typeof(QuadBSDClass))]
    public interface QuadBSD : IQuadBSD, IDetectorEvents_Event
    {
    }

    [ComImport, Guid("30D77445-4095-4550-9AF2-7E83940FF0DC"), CoClass(typeof(ReducedAreaSettingsClass))]
    public interface ReducedAreaSettings : IReducedAreaSettings, IReducedAreaSettingsEvents_Event
    {
    }

    /// <summary>
    /// RetractableDetector has its own IRetractableDetectorEvents_Event rather than the
    /// retractable-device events.
    /// </summary>
    [ComImport, Guid("84EED4D9-1C07-495F-88F2-422DC1703781"), CoClass(typeof(RetractableDetectorClass))]
    public interface RetractableDetector : IRetractableDetector, IRetractableDetectorEvents_Event
    {
    }

    /// <summary>
    /// IRetractableDeviceEvents_Event here is also the event base of MultiGisNozzle.
    /// </summary>
    [ComImport, Guid("8E9A3449-2BD1-4E10-96E4-C144CB8D9D88"), CoClass(typeof(RetractableDeviceClass))]
    public interface RetractableDevice : IRetractableDevice, IRetractableDeviceEvents_Event
    {
    }

    /// <summary>
    /// RetractableDevices, the plural, has no event base.
    /// </summary>
    [ComImport, Guid("3FE96B02-7E0A-11EE-B962-0242AC120002"), CoClass(typeof(RetractableDevicesClass))]
    public interface RetractableDevices : IRetractableDevices
    {
    }

    /// <summary>
    /// The default interface names the stem (IRetractableStemStateControl), but the event base is
    /// the stem-less IRetractableStateControlEvents_Event.
    /// </summary>
    [ComImport, Guid("7A6C0E38-C976-403E-B42B-265EA0879A3E"), CoClass(typeof(RetractableStemStateControlClass))]
    public interface RetractableStemStateControl : IRetractableStemStateControl, IRetractableStateControlEvents_Event
    {
    }

    [ComImport, Guid("1CE043AF-AA00-497B-85BF-F5A104DE5B5F"), CoClass(typeof(RotationDeviationOnTiltAxisClass))]
    public interface RotationDeviationOnTiltAxis : IRotationDeviationOnTiltAxis, IRotationDeviationOnTiltAxisEvents_Event
    {
    }

    /// <summary>
    /// SED and SICD below both use the shared detector events.
    /// </summary>
    [ComImport, Guid("654D631C-60D6-4D3D-94CE-1D661143317E"), CoClass(typeof(SEDClass))]
    public interface SED : ISED, IDetectorEvents_Event
    {
    }

    [ComImport, Guid("0D01B10A-67BC-45E3-8F66-8769AB31882E"), CoClass(typeof(SICDClass))]
    public interface SICD : ISICD, IDetectorEvents_Event
    {
    }

    /// <summary>
    /// STEM3 belongs to the detector group but, like ICE, has CoClass without ComImport or Guid.
    /// </summary>
    [CoClass(typeof(STEM3Class))]
    public interface STEM3 : ISTEM3, IDetectorEvents_Event
    {
    }

    /// <summary>
    /// SampleControl and SampleControl2 have separate default and event interfaces, unlike the
    /// engine and sight-position pairs, which share events.
    /// </summary>
    [ComImport, Guid("1C9BA258-F39A-476F-B9E2-CDCBDF1BA54F"), CoClass(typeof(SampleControlClass))]
    public interface SampleControl : ISampleControl, ISampleControlEvents_Event
    {
    }

    [ComImport, Guid("5E0E705C-A587-453A-8124-7CB8525D35A6"), CoClass(typeof(SampleControl2Class))]
    public interface SampleControl2 : ISampleControl2, ISampleControl2Events_Event
    {
    }

    /// <summary>
    /// Scanning, Segments and Session carry lower-case Guid strings; case does not affect the
    /// parsed value.
    /// </summary>
    [ComImport, Guid("721521a8-36e2-408a-b94e-07be4e03de29"), CoClass(typeof(ScanningClass))]
    public interface Scanning : IScanning, IScanningEvents_Event
    {
    }

    [ComImport, Guid("7949c422-734c-4d4f-91f3-6d0e0e9bd5dd"), CoClass(typeof(SegmentsClass))]
    public interface Segments : ISegments
    {
    }

    /// <summary>
    /// Session is internal rather than public, like ControlItemGenericMode.
    /// </summary>
    [ComImport, Guid("66b3511f-0bad-4113-b5c2-52d04daf4c8a"), CoClass(typeof(SessionClass))]
    internal interface Session : ISession, ISessionEvents_Event
    {
    }

    /// <summary>
    /// SidewinderLensMode is built on the Control-suffixed ISidewinderLensModeControl pair, like
    /// ElectronBeamLensMode.
    /// </summary>
    [ComImport, Guid("C1EF7364-E8DD-4226-ACE6-2642F3DA2ECC"), CoClass(typeof(SidewinderLensModeClass))]
    public interface SidewinderLensMode : ISidewinderLensModeControl, ISidewinderLensModeControlEvents_Event
    {
    }

    /// <summary>
    /// ISightPositionEvents_Event is shared by SightPosition and SightPosition2.
    /// </summary>
    [ComImport, Guid("401013D4-4B72-4E37-A4B4-4E927E68311D"), CoClass(typeof(SightPositionClass))]
    public interface SightPosition : ISightPosition, ISightPositionEvents_Event
    {
    }

    [ComImport, Guid("4E1938FD-9E0E-4205-BEAB-28CBC3A1DE77"), CoClass(typeof(SightPosition2Class))]
    public interface SightPosition2 : ISightPosition2, ISightPositionEvents_Event
    {
    }

    /// <summary>
    /// SlicerFeed and SlicerKnife share ISlicerAxisEvents_Event, while SlicerStateControl has its
    /// own event interface.
    /// </summary>
    [ComImport, Guid("A795FA6C-11F1-475D-9549-33B521522487"), CoClass(typeof(SlicerFeedClass))]
    public interface SlicerFeed : ISlicerFeed, ISlicerAxisEvents_Event
    {
    }

    [ComImport, Guid("7889D402-50C8-4A52-B114-3E57F638EA56"), CoClass(typeof(SlicerKnifeClass))]
    public interface SlicerKnife : ISlicerKnife, ISlicerAxisEvents_Event
    {
    }

    [ComImport, Guid("26EFAF65-F887-4D9E-A588-3B91CCFE0FD0"), CoClass(typeof(SlicerStateControlClass))]
    public interface SlicerStateControl : ISlicerStateControl, ISlicerStateControlEvents_Event
    {
    }

    /// <summary>
    /// SmartGrabFrameAction is the second type on IActionEvents_Event, alongside
    /// CompleteFrameAction.
    /// </summary>
    [ComImport, Guid("4AB00715-38C5-4468-81AC-267DC01188F5"), CoClass(typeof(SmartGrabFrameActionClass))]
    public interface SmartGrabFrameAction : ISmartGrabFrameAction, IActionEvents_Event
    {
    }

    [ComImport, Guid("65613967-445F-485E-8F5A-735C8C254E7D"), CoClass(typeof(SpecimenExchangeClass))]
    public interface SpecimenExchange : ISpecimenExchange, ISpecimenExchangeEvents_Event
    {
    }

    [ComImport, Guid("73E99D74-ED9B-4C68-96C5-4D81AC5EB491"), CoClass(typeof(SpecimenShapeStateControlClass))]
    public interface SpecimenShapeStateControl : ISpecimenShapeStateControl, ISpecimenShapeStateControlEvents_Event
    {
    }

    [ComImport, Guid("52163EFD-EB33-4D4C-B37F-8730A3E7D67C"), CoClass(typeof(SpotModeSettingsClass))]
    public interface SpotModeSettings : ISpotModeSettings, ISpotModeSettingsEvents_Event
    {
    }

    /// <summary>
    /// StagePositionRestriction and StageRestrictionLimits each pair their own default and event
    /// interfaces.
    /// </summary>
    [ComImport, Guid("843AED88-2091-40D5-8869-D46A82D0553B"), CoClass(typeof(StagePositionRestrictionClass))]
    public interface StagePositionRestriction : IStagePositionRestriction, IStagePositionRestrictionEvents_Event
    {
    }

    [ComImport, Guid("704BBD89-F5E1-42DA-9296-539EA69BA3B7"), CoClass(typeof(StageRestrictionLimitsClass))]
    public interface StageRestrictionLimits : IStageRestrictionLimits, IStageRestrictionLimitsEvents_Event
    {
    }

    /// <summary>
    /// StatusNode exposes IStatusNode only, whereas SystemStatus below has an event base.
    /// </summary>
    [ComImport, Guid("593EBC14-77DF-45BE-9A87-E1D0D6B635F3"), CoClass(typeof(StatusNodeClass))]
    public interface StatusNode : IStatusNode
    {
    }

    [ComImport, Guid("EC04D517-E82E-4047-B414-CDAAF3AE2F29"), CoClass(typeof(StemSampleHolderSelectorClass))]
    public interface StemSampleHolderSelector : IStemSampleHolderSelector, IStemSampleHolderSelectorEvents_Event
    {
    }

    [ComImport, Guid("E39A5E84-8444-4EE6-92B6-229008E02CE7"), CoClass(typeof(SystemStatusClass))]
    public interface SystemStatus : ISystemStatus, ISystemStatusEvents_Event
    {
    }

    /// <summary>
    /// TLD and TLD3 both sit on IDetectorEvents_Event, with different default interfaces.
    /// </summary>
    [ComImport, Guid("C95E9F38-584D-4FE7-8FC9-F3E12885B4BF"), CoClass(typeof(TLDClass))]
    public interface TLD : ITLD, IDetectorEvents_Event
    {
    }

    [ComImport, Guid("70052B18-203A-4ED9-9E2B-25D723F8BF04"), CoClass(typeof(TLD3Class))]
    public interface TLD3 : ITLD3, IDetectorEvents_Event
    {
    }

    /// <summary>
    /// Start of the temperature-stage types. Each has a matching event interface except
    /// TemperatureStageRecordingFactory.
    /// </summary>
    [ComImport, Guid("7A022EF3-B109-417B-9831-B998D8C3732D"), CoClass(typeof(TemperatureStageBiasPresetControlClass))]
    public interface TemperatureStageBiasPresetControl : ITemperatureStageBiasPresetControl, ITemperatureStageBiasPresetControlEvents_Event
    {
    }

    [ComImport, Guid("7D4FADE0-331D-4015-AB0C-ADCFC64894F1"), CoClass(typeof(TemperatureStageHeatShieldCodeControlClass))]
    public interface TemperatureStageHeatShieldCodeControl : ITemperatureStageHeatShieldCodeControl, ITemperatureStageHeatShieldCodeControlEvents_Event
    {
    }

    [ComImport, Guid("B4ACB22A-08D7-4D07-AC07-5C37527C5B36"), CoClass(typeof(TemperatureStageHumidityStateControlClass))]
    public interface TemperatureStageHumidityStateControl : ITemperatureStageHumidityStateControl, ITemperatureStageHumidityStateControlEvents_Event
    {
    }

    [ComImport, Guid("9359063B-C91E-48CC-A01A-283C4D912FB5"), CoClass(typeof(TemperatureStagePreferenceStateControlClass))]
    public interface TemperatureStagePreferenceStateControl : ITemperatureStagePreferenceStateControl, ITemperatureStagePreferenceStateControlEvents_Event
    {
    }

    [ComImport, Guid("39DDACE6-EC19-43BE-98EE-7DFABB1D8F9A"), CoClass(typeof(TemperatureStageProfileClass))]
    public interface TemperatureStageProfile : ITemperatureStageProfile, ITemperatureStageProfileEvents_Event
    {
    }

    [ComImport, Guid("72E70F40-9E0E-4BD4-AFC5-99F8E2238F65"), CoClass(typeof(TemperatureStageRecordingClass))]
    public interface TemperatureStageRecording : ITemperatureStageRecording, ITemperatureStageRecordingEvents_Event
    {
    }

    /// <summary>
    /// The factory exposes ITemperatureStageRecordingFactory only, while the recording and recorder
    /// types around it carry events.
    /// </summary>
    [ComImport, Guid("E6D35464-C47B-4A94-B331-B14AB63254A3"), CoClass(typeof(TemperatureStageRecordingFactoryClass))]
    public interface TemperatureStageRecordingFactory : ITemperatureStageRecordingFactory
    {
    }

    [ComImport, Guid("3C1736C7-2408-456B-911A-CE19E9528A8F"), CoClass(typeof(TemperatureStageRecordingRecorderClass))]
    public interface TemperatureStageRecordingRecorder : ITemperatureStageRecordingRecorder, ITemperatureStageRecordingRecorderEvents_Event
    {
    }

    [ComImport, Guid("F0797A06-F957-4F50-B661-99371EBD6A7C"), CoClass(typeof(TemperatureStageStateControlClass))]
    public interface TemperatureStageStateControl : ITemperatureStageStateControl, ITemperatureStageStateControlEvents_Event
    {
    }

    [ComImport, Guid("9ABC3EF0-B931-4C68-A230-8B3076F8BB7D"), CoClass(typeof(TiltXCorrectionClass))]
    public interface TiltXCorrection : ITiltXCorrection, ITiltXCorrectionEvents_Event
    {
    }

    /// <summary>
    /// TungstenElectronBeam completes the ICPBeamEvents_Event beam group. TungstenSource below has
    /// no event base, like ElectronSource.
    /// </summary>
    [ComImport, Guid("5100279D-1192-4203-8D5E-D70552BB9325"), CoClass(typeof(TungstenElectronBeamClass))]
    public interface TungstenElectronBeam : ITungstenElectronBeam, ICPBeamEvents_Event
    {
    }

    [ComImport, Guid("3713C565-2683-42A6-A464-B8E516816F9E"), CoClass(typeof(TungstenSourceClass))]
    public interface TungstenSource : ITungstenSource
    {
    }

    /// <summary>
    /// Start of the vacuum types; most pair an IVacuum default interface with its matching event
    /// interface.
    /// </summary>
    [ComImport, Guid("D837839D-A05F-43A0-B08C-3E5551E8B309"), CoClass(typeof(VacuumAutoFloodModeClass))]
    public interface VacuumAutoFloodMode : IVacuumAutoFloodMode, IVacuumAutoFloodModeEvents_Event
    {
    }

    /// <summary>
    /// The event base names here follow a different pattern:
    /// IVacuumBakeOut_GIVBehavior_Events_Event here, and
    /// IVacuumBakeOut_EColumnHeaterBehavior_Events_Event for the column-heater entry below. Neither
    /// is named IVacuumBakeOutEvents_Event.
    /// </summary>
    [ComImport, Guid("23930F4F-97C2-4CE9-A461-DBAE09B87F7D"), CoClass(typeof(VacuumBakeOutClass))]
    public interface VacuumBakeOut : IVacuumBakeOut, IVacuumBakeOut_GIVBehavior_Events_Event
    {
    }

    [ComImport, Guid("F6593094-4067-448B-998E-7B4FA7734D51"), CoClass(typeof(VacuumBakeOutEColumnHeaterClass))]
    public interface VacuumBakeOutEColumnHeater : IVacuumBakeOutEColumnHeater, IVacuumBakeOut_EColumnHeaterBehavior_Events_Event
    {
    }

    [ComImport, Guid("D2A8DC5C-9F80-40AE-9A9E-D768B8157E92"), CoClass(typeof(VacuumBakeOutModeClass))]
    public interface VacuumBakeOutMode : IVacuumBakeOutMode, IVacuumBakeOutModeEvents_Event
    {
    }

    [ComImport, Guid("8271DC0B-F55E-40F4-8D6E-CBCDDB4CCBB2"), CoClass(typeof(VacuumCleanConnectFlushModeClass))]
    public interface VacuumCleanConnectFlushMode : IVacuumCleanConnectFlushMode, IVacuumCleanConnectFlushModeEvents_Event
    {
    }

    /// <summary>
    /// VacuumCompartmentsBase has no event base, unlike the vacuum types around it.
    /// </summary>
    [ComImport, Guid("D7DBF6F6-094F-4160-9A9F-77CC4E533B1B"), CoClass(typeof(VacuumCompartmentsBaseClass))]
    public interface VacuumCompartmentsBase : IVacuumCompartmentsBase
    {
    }

    [ComImport, Guid("51C61095-A55C-4BEF-AF54-1C92E385AFE8"), CoClass(typeof(VacuumEBVRequestStateControlClass))]
    public interface VacuumEBVRequestStateControl : IVacuumEBVRequestStateControl, IVacuumEBVRequestStateControlEvents_Event
    {
    }

    /// <summary>
    /// VacuumExchangeLocks is built on ILoadlockAccess and ILoadlockAccessEvents_Event, not on
    /// IVacuum-prefixed interfaces.
    /// </summary>
    [ComImport, Guid("F324DBB4-6D29-4383-87A0-9C1E5C597B6A"), CoClass(typeof(VacuumExchangeLocksClass))]
    public interface VacuumExchangeLocks : ILoadlockAccess, ILoadlockAccessEvents_Event
    {
    }

    [ComImport, Guid("68E693C9-182D-4F47-A458-8D4B86E62584"), CoClass(typeof(VacuumGasTypeClass))]
    public interface VacuumGasType : IVacuumGasType, IVacuumGasTypeEvents_Event
    {
    }

    [ComImport, Guid("F646BB0C-716B-4B2E-8F5D-BE77E64BD5F3"), CoClass(typeof(VacuumGaugeClass))]
    public interface VacuumGauge : IVacuumGauge, IVacuumGaugeEvents_Event
    {
    }

    [ComImport, Guid("74C919F8-329E-45DB-8960-FCA67BCB5E39"), CoClass(typeof(VacuumIgpClass))]
    public interface VacuumIgp : IVacuumIgp, IVacuumIgpEvents_Event
    {
    }

    [ComImport, Guid("6F140715-60AE-4FEA-96EA-E18F0E9FE375"), CoClass(typeof(VacuumModeClass))]
    public interface VacuumMode : IVacuumMode, IVacuumModeEvents_Event
    {
    }

    [ComImport, Guid("30FFCB86-52B4-4486-8FC5-7E1C9188B8AE"), CoClass(typeof(VacuumNeedleValveClass))]
    public interface VacuumNeedleValve : IVacuumNeedleValve, IVacuumNeedleValveEvents_Event
    {
    }

    [ComImport, Guid("BC71BE95-361F-4CA4-AE6F-A62EE04ED892"), CoClass(typeof(VacuumOnOffDeviceClass))]
    public interface VacuumOnOffDevice : IVacuumOnOffDevice, IVacuumOnOffDeviceEvents_Event
    {
    }

    [ComImport, Guid("24CC2F58-B7AF-4234-A03B-7A7C8585CC83"), CoClass(typeof(VacuumPLAFamilyClass))]
    public interface VacuumPLAFamily : IVacuumPLAFamily, IVacuumPLAFamilyEvents_Event
    {
    }

    [ComImport, Guid("D0473DCA-5D7F-4AE9-8EB8-05B61656CF75"), CoClass(typeof(VacuumPLATypeClass))]
    public interface VacuumPLAType : IVacuumPLAType, IVacuumPLATypeEvents_Event
    {
    }

    [ComImport, Guid("B60BE52D-6369-4EEF-8569-09D4FA84FAEA"), CoClass(typeof(VacuumPurgeGasTypeClass))]
    public interface VacuumPurgeGasType : IVacuumPurgeGasType, IVacuumPurgeGasTypeEvents_Event
    {
    }

    [ComImport, Guid("91E9330E-EB33-4620-A7FD-0568DDDF9FBB"), CoClass(typeof(VacuumRoomClass))]
    public interface VacuumRoom : IVacuumRoom, IVacuumRoomEvents_Event
    {
    }

    [ComImport, Guid("46194D13-4952-4C04-B8C0-E94109CD57DF"), CoClass(typeof(VacuumRotaryPumpClass))]
    public interface VacuumRotaryPump : IVacuumRotaryPump, IVacuumRotaryPumpEvents_Event
    {
    }

    [ComImport, Guid("E28E3CD2-E7E7-4380-85A4-509825EFF87A"), CoClass(typeof(VacuumSensorOnOffClass))]
    public interface VacuumSensorOnOff : IVacuumSensorOnOff, IVacuumSensorOnOffEvents_Event
    {
    }

    [ComImport, Guid("BF934FB9-C083-4BDD-A250-E226FB698C45"), CoClass(typeof(VacuumTurboPumpClass))]
    public interface VacuumTurboPump : IVacuumTurboPump, IVacuumTurboPumpEvents_Event
    {
    }

    /// <summary>
    /// VacuumValve follows the same default-plus-event pattern as the other vacuum devices. As with
    /// every entry, its body stays empty, and any change belongs in the base interfaces.
    /// </summary>
    [ComImport, Guid("638A5B32-C7F5-4FDA-B059-8E8F7DA95B85"), CoClass(typeof(VacuumValveClass))]
    public interface VacuumValve : IVacuumValve, IVacuumValveEvents_Event
    {
    }
}
