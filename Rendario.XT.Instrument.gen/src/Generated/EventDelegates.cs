// Event delegates that the sink helpers call and no file declares; parameters as the sink methods take them.
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Rendario.XT.Common.gen;

    /// <summary>
    /// ComVisible(false) keeps this delegate, and every delegate after it, out of COM type export.
    /// ICompustageActiveRodEvents_Event.add_ActiveRodChanged takes this type, so a handler receives
    /// the rod as one string.
    /// </summary>
    [ComVisible(false)]
    public delegate void ICompustageActiveRodEvents_ActiveRodChangedEventHandler(string ActiveRod);

    [ComVisible(false)]
    public delegate void IDetectorEvents_OnDetectorDescriptionChangedEventHandler(string value);

    /// <summary>
    /// Takes no arguments. A handler learns only that the available grids changed, not which ones.
    /// </summary>
    [ComVisible(false)]
    public delegate void IGridHolderProviderEvents_AvailableGridsChangedEventHandler();

    /// <summary>
    /// Uses the fully qualified Rendario.XT.Common.gen.enAccessType. The name stays fixed even if
    /// this namespace later gains its own enAccessType.
    /// </summary>
    [ComVisible(false)]
    public delegate void IHolder2Events_OnAccessibleChangedEventHandler(Rendario.XT.Common.gen.enAccessType newValue);

    [ComVisible(false)]
    public delegate void IHolder2Events_OnValueChangedEventHandler(string value);

    [ComVisible(false)]
    public delegate void IHolderConfigEvents_OnValueChangedEventHandler(int value);

    /// <summary>
    /// The three IHolderEvents delegates share the signature (int a, int b) but are separate types.
    /// One lambda converts to any of them, yet an instance of one cannot be passed where another is
    /// expected.
    /// </summary>
    [ComVisible(false)]
    public delegate void IHolderEvents_HolderStateChangedEventHandler(int a, int b);

    [ComVisible(false)]
    public delegate void IHolderEvents_SampleTypeChangedEventHandler(int a, int b);

    [ComVisible(false)]
    public delegate void IHolderEvents_UserActionChangedEventHandler(int a, int b);

    [ComVisible(false)]
    public delegate void IMultiGisGasesEvents_OnGasApplicationChangedEventHandler(string Application);

    [ComVisible(false)]
    public delegate void IPatternCircleEvents_OnErrorEventHandler(int errorCode);

    /// <summary>
    /// Takes enPatternState. The pattern engine and engines state delegates below take
    /// enPatterningState instead; the two enums are distinct types, so the handlers are not
    /// interchangeable.
    /// </summary>
    [ComVisible(false)]
    public delegate void IPatternCircleEvents_OnStateChangedEventHandler(Rendario.XT.Instrument.gen.enPatternState state);

    [ComVisible(false)]
    public delegate void IPatternCleaningCrossSectionEvents_OnErrorEventHandler(int a);

    [ComVisible(false)]
    public delegate void IPatternCleaningCrossSectionEvents_OnStateChangedEventHandler( enPatternState a);

    [ComVisible(false)]
    public delegate void IPatternEngineEvents_OnActivePatternChangedEventHandler(System.Int32 a);

    [ComVisible(false)]
    public delegate void IPatternEngineEvents_OnCleaningCrossSectionForcedToNextLineEventHandler();

    [ComVisible(false)]
    public delegate void IPatternEngineEvents_OnCleaningCrossSectionForcedToPreviousLineEventHandler();

    [ComVisible(false)]
    public delegate void IPatternEngineEvents_OnCleaningCrossSectionInterLineProgressChangedEventHandler(System.Double a);

    [ComVisible(false)]
    public delegate void IPatternEngineEvents_OnCleaningCrossSectionIntraLineProgressChangedEventHandler(System.Double a);

    [ComVisible(false)]
    public delegate void IPatternEngineEvents_OnElapsedTimeChangedEventHandler(System.Double a);

    /// <summary>
    /// Four positional arguments in fixed order: a bool, the signal type, the endpoint type and an
    /// Int32. Both enum types are named unqualified, so they come from this namespace or from the
    /// imported Rendario.XT.Common.gen.
    /// </summary>
    [ComVisible(false)]
    public delegate void IPatternEngineEvents_OnEndpointDetectedEventHandler(System.Boolean a, enEndpointDetectionSignalType b, enEndpointDetectionEndpointType c, System.Int32 d);

    [ComVisible(false)]
    public delegate void IPatternEngineEvents_OnPatternPassesDoneChangedEventHandler(System.Double a);

    [ComVisible(false)]
    public delegate void IPatternEngineEvents_OnPatternProgressChangedEventHandler(System.Int32 a);

    [ComVisible(false)]
    public delegate void IPatternEngineEvents_OnPatternProgressFloatChangedEventHandler(System.Double a);

    [ComVisible(false)]
    public delegate void IPatternEngineEvents_OnProgressChangedEventHandler(System.Int32 a);

    [ComVisible(false)]
    public delegate void IPatternEngineEvents_OnRemainingTimeChangedEventHandler(System.Double a);

    [ComVisible(false)]
    public delegate void IPatternEngineEvents_OnStateChangedEventHandler(enPatterningState a);

    [ComVisible(false)]
    public delegate void IPatternEnginesEvents_OnStateChangedEventHandler(enPatterningState state);

    /// <summary>
    /// [In] on these parameters only tells the marshaler the direction of the argument. Calls
    /// between managed handlers behave the same with or without it.
    /// </summary>
    [ComVisible(false)]
    public delegate void IPatternLineEvents_OnErrorEventHandler([In] int lErrorCode);

    [ComVisible(false)]
    public delegate void IPatternLineEvents_OnStateChangedEventHandler([In] Rendario.XT.Instrument.gen.enPatternState state);

    /// <summary>
    /// value is typed object, so a handler has to test or cast it before use. key is a plain
    /// string.
    /// </summary>
    [ComVisible(false)]
    public delegate void IUserDataEvents_OnUserDataChangedEventHandler(string key, object value);
}
