// Outgoing (source) interfaces that a sink helper implements and no file declares: its methods, the IID from its provider.
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Rendario.XT.Common.gen;

    /// <summary>
    /// An empty dispinterface: it has a Guid but no methods, so a sink built on it has nothing to
    /// receive, and any dispatch on it finds no member to call.
    /// </summary>
    [ComImport, Guid("CFC088DC-D5BD-43A6-9DF6-D6B9AA15BA9D"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IBulkStageImageNavigationEvents
    {
    }

    [ComImport, Guid("77E8C1BA-33E8-48B1-B89C-8E28C436EB8B"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IGridHolderProviderEvents
    {
        /// <summary>
        /// No DispId attribute is given anywhere in these interfaces, so each method's DISPID is
        /// the one the runtime assigns rather than one fixed here.
        /// </summary>
        void AvailableGridsChanged();
    }

    [ComImport, Guid("63A072B7-15FB-44A9-AD24-40B3E08076BA"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IGridPositionConvertorEvents
    {
    }

    [ComImport, Guid("FAA8E335-C588-4AAE-8FBA-F1C1ADC8FE23"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHolderConfigEvents
    {
        /// <summary>
        /// The single int argument carries the value the source reports with the change.
        /// </summary>
        void OnValueChanged(int value);
    }

    /// <summary>
    /// Unlike most of its neighbours, this interface has neither ComImport nor Guid, so nothing in
    /// this declaration fixes its IID.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IHolderEvents
    {
        /// <summary>
        /// All three events share the same two-int signature; the names a and b say nothing about
        /// what the values mean.
        /// </summary>
        void HolderStateChanged(int a, int b);
        void SampleTypeChanged(int a, int b);
        void UserActionChanged(int a, int b);
    }

    [ComImport, Guid("9A89170B-8639-45AF-AF02-A7D608503EDE"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IIRDetectorEvents
    {
        void OnIRDetectorAutoContrastEnableChanged(bool a);
        void OnIRDetectorAutoContrastContinuousChanged(bool a);
        void OnBackgroundCorrectionStateChanged(bool a);
        void OnBackgroundCorrectionChanged();
    }

    [ComImport, Guid("AB776EA9-44C0-4475-A2F3-2DED17689AC8"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPatternCleaningCrossSectionEvents
    {
        void OnError(int a);
        /// <summary>
        /// This takes enPatternState, as IPatternLineEvents.OnStateChanged does, while the engine
        /// events use the separate enPatterningState, so a handler for one cannot take the other's
        /// argument.
        /// </summary>
        void OnStateChanged( enPatternState a);
    }

    [ComImport, Guid("21A5B907-6B77-4D20-9C67-2C8455177D3A"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPatternEngineEvents
    {
        void OnStateChanged(enPatterningState a);
        void OnProgressChanged(System.Int32 a);
        void OnActivePatternChanged(System.Int32 a);
        void OnPatternProgressChanged(System.Int32 a);
        void OnRemainingTimeChanged(System.Double a);
        void OnCleaningCrossSectionInterLineProgressChanged(System.Double a);
        void OnCleaningCrossSectionIntraLineProgressChanged(System.Double a);
        void OnCleaningCrossSectionForcedToNextLine();
        void OnElapsedTimeChanged(System.Double a);
        void OnCleaningCrossSectionForcedToPreviousLine();
        void OnPatternProgressFloatChanged(System.Double a);
        void OnPatternPassesDoneChanged(System.Double a);
        /// <summary>
        /// The signal and endpoint kinds arrive as two separate enums, alongside a bool and an int.
        /// </summary>
        void OnEndpointDetected(System.Boolean a, enEndpointDetectionSignalType b, enEndpointDetectionEndpointType c, System.Int32 d);
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPatternEnginesEvents
    {
        /// <summary>
        /// This has the same shape as IPatternEngineEvents.OnStateChanged, with the same enum, but
        /// it is declared without ComImport or Guid.
        /// </summary>
        void OnStateChanged(enPatterningState state);
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPatternGroupEvents
    {
        /// <summary>
        /// This has the same OnError(int) shape as the cross-section and line events, again with no
        /// Guid.
        /// </summary>
        void OnError(int a);
    }

    [ComImport, Guid("679EADDD-6D8F-4B34-B574-528247FC0432"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPatternLineEvents
    {
        /// <summary>
        /// The [In] marks make both parameters in-only, so a value flows from the source to the
        /// sink and nothing is passed back.
        /// </summary>
        void OnError([In] int lErrorCode);
        void OnStateChanged([In] Rendario.XT.Instrument.gen.enPatternState state);
    }

    [ComImport, Guid("EA3DDF4A-9AA5-4B79-8C19-B2E8404FFC81"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IRotationDeviationOnTiltAxisEvents
    {
    }
}
