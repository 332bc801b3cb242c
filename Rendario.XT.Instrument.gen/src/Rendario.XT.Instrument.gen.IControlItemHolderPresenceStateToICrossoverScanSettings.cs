using System;
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;
using Rendario.XT.Common;
using Rendario.Imaging.gen;
using Rendario.Imaging;


namespace Rendario.XT.Instrument.gen
{
// GENERATED SECTION, PLEASE DO NOT EDIT BEYOND THIS LINE // <-RENDARIO-GEN->
// @@ GENERATED SECTION STARTS HERE @@ //
// All of generated code is placed in this section..

#pragma warning disable 108   // Disable "CS0108 '{derivedDto}.ReferenceEquals(object, object)' hides inherited member '{dtoBase}.ReferenceEquals(object, object)'. Use the new keyword if hiding was intended." when an extension method extends the namespace
#pragma warning disable 1591  // Disable "CS1591 Missing XML comment for publicly visible type or member 'Type_or_Member'"

// ------------------------------------------------------------------- //
[ComVisibleAttribute(false)]
public delegate void IControlItemScanModeEvents_OnValueChangedEventHandler([In] enScanMode State);

// ------------------------------------------------------------------- //
[ComVisibleAttribute(false)]
public delegate void IControlItemSemOpticalModeEvents_OnValueChangedEventHandler([In] enSemOpticalMode State);

// ***********************

#pragma warning restore 108
#pragma warning restore 1591

// ********************************************************************* //
// The type Rendario.XT.Instrument.gen.IControlItemHolderPresenceState
//        GUID: {D5C39229-D4C0-488C-8D89-4FD5B97E00CC}
[ComImport]
[Guid("D5C39229-D4C0-488C-8D89-4FD5B97E00CC")]
[TypeLibType((Int16)(TypeLibTypeFlags.FDual) | (Int16)TypeLibTypeFlags.FDispatchable)]
public interface IControlItemHolderPresenceState
{
    [DispId(0x00000001)]
    void SetTargetValue([In] enTransferObjectPresence State, [In] enCallType CallType = default(enCallType));
}


// ********************************************************************* //
// The type Rendario.XT.Instrument.gen.IControlItemHolderPresenceStateEvents
// ********************************************************************* //
[ComVisibleAttribute(false)]
public delegate void IControlItemHolderPresenceStateEvents_OnValueChangedEventHandler([In] enTransferObjectPresence State);

[ComVisibleAttribute(false)]
public delegate void IControlItemHolderPresenceStateEvents_OnTargetValueChangedEventHandler([In] enTransferObjectPresence State);

[ComVisibleAttribute(false)]
public delegate void IControlItemHolderPresenceStateEvents_OnFinishedEventHandler();

[ComVisibleAttribute(false)]
public delegate void IControlItemHolderPresenceStateEvents_OnControllableChangedEventHandler([In] bool Value);

[ComVisibleAttribute(false)]
public delegate void IControlItemHolderPresenceStateEvents_OnAbortableChangedEventHandler([In] bool Value);

[ComVisibleAttribute(false)]
public delegate void IControlItemHolderPresenceStateEvents_OnStateAllowedChangedEventHandler([In] enTransferObjectPresence State);

[ComVisibleAttribute(false)]
public delegate void IControlItemHolderPresenceStateEvents_OnStateDisallowedChangedEventHandler([In] enTransferObjectPresence State);

[ComVisibleAttribute(false)]
public delegate void IControlItemHolderPresenceStateEvents_OnErrorEventHandler([In] [MarshalAs(UnmanagedType.Error)] Int32 Error);

[ComVisibleAttribute(false)]
public delegate void IControlItemHolderPresenceStateEvents__OnSynchronizedChangedEventHandler([In] Int32 Value);


[ComImport]
[TypeLibType((Int16)TypeLibTypeFlags.FDispatchable)]
[InterfaceType((Int16)(ComInterfaceType.InterfaceIsIDispatch))]
[Guid("4EA8C5B6-3C5B-4E54-8C2D-B8DB1E1A50C9")]
public interface IControlItemHolderPresenceStateEvents
{
    [DispId(0x00000004)]
    void OnValueChanged([In] enTransferObjectPresence State);
    [DispId(0x00000005)]
    void OnTargetValueChanged([In] enTransferObjectPresence State);
    [DispId(0x00000009)]
    void OnFinished();
    [DispId(0x00000002)]
    void OnControllableChanged([In] bool Value);
    [DispId(0x00000003)]
    void OnAbortableChanged([In] bool Value);
    [DispId(0x00000006)]
    void OnStateAllowedChanged([In] enTransferObjectPresence State);
    [DispId(0x00000007)]
    void OnStateDisallowedChanged([In] enTransferObjectPresence State);
    [DispId(0x00000008)]
    void OnError([MarshalAs(UnmanagedType.Error), In] Int32 Error);
    [DispId(0x00000001)]
    void _OnSynchronizedChanged([In] Int32 Value);
}


// ********************************************************************* //
// The type Rendario.XT.Instrument.gen.IControlItemInstalledPLAMode
//        GUID: {E183CF44-AA31-46E3-BF45-E2670134898E}
[ComImport]
[Guid("E183CF44-AA31-46E3-BF45-E2670134898E")]
[TypeLibType((Int16)(TypeLibTypeFlags.FDual) | (Int16)TypeLibTypeFlags.FDispatchable)]
public interface IControlItemInstalledPLAMode
{
    [DispId(0x00000001)]
    void SetTargetValue([In] enPla1InsertType State, [In] enCallType CallType = default(enCallType));
}


// ********************************************************************* //
// The type Rendario.XT.Instrument.gen.IControlItemPlasmaCleaningModeEvents
// ********************************************************************* //
[ComVisibleAttribute(false)]
public delegate void IControlItemPlasmaCleaningModeEvents_OnValueChangedEventHandler([In] enPlasmaCleaningMode State);

[ComVisibleAttribute(false)]
public delegate void IControlItemPlasmaCleaningModeEvents_OnTargetValueChangedEventHandler([In] enPlasmaCleaningMode State);

[ComVisibleAttribute(false)]
public delegate void IControlItemPlasmaCleaningModeEvents_OnFinishedEventHandler();

[ComVisibleAttribute(false)]
public delegate void IControlItemPlasmaCleaningModeEvents_OnControllableChangedEventHandler([In] bool Value);

[ComVisibleAttribute(false)]
public delegate void IControlItemPlasmaCleaningModeEvents_OnAbortableChangedEventHandler([In] bool Value);

[ComVisibleAttribute(false)]
public delegate void IControlItemPlasmaCleaningModeEvents_OnStateAllowedChangedEventHandler([In] enPlasmaCleaningMode State);

[ComVisibleAttribute(false)]
public delegate void IControlItemPlasmaCleaningModeEvents_OnStateDisallowedChangedEventHandler([In] enPlasmaCleaningMode State);

[ComVisibleAttribute(false)]
public delegate void IControlItemPlasmaCleaningModeEvents_OnErrorEventHandler([In] [MarshalAs(UnmanagedType.Error)] Int32 Error);

[ComVisibleAttribute(false)]
public delegate void IControlItemPlasmaCleaningModeEvents__OnSynchronizedChangedEventHandler([In] Int32 Value);


// ********************************************************************* //
// The type Rendario.XT.Instrument.gen.IControlItemPlasmaCleaningMode
//        GUID: {B1CB98F4-B865-4664-80BD-02122D018E95}
// ********************************************************************* //
[ComImport]
[Guid("B1CB98F4-B865-4664-80BD-02122D018E95")]
[TypeLibType((Int16)(TypeLibTypeFlags.FDual) | (Int16)TypeLibTypeFlags.FDispatchable)]
public interface IControlItemPlasmaCleaningMode
{
    [DispId(0x00000001)]
    void SetTargetValue([In] enPlasmaCleaningMode enState, [In] enCallType CallType = default(enCallType));
}


// ********************************************************************* //
// The type Rendario.XT.Instrument.gen.IControlItemPlasmaCleaningModeEvents
// ********************************************************************* //
[ComImport]
[TypeLibType((Int16)TypeLibTypeFlags.FDispatchable)]
[InterfaceType((Int16)(ComInterfaceType.InterfaceIsIDispatch))]
[Guid("798E4AC1-DE57-41D4-BBA1-894497C2F79D")]
public interface IControlItemPlasmaCleaningModeEvents
{
    [DispId(0x00000004)]
    void OnValueChanged([In] enPlasmaCleaningMode State);
    [DispId(0x00000005)]
    void OnTargetValueChanged([In] enPlasmaCleaningMode State);
    [DispId(0x00000009)]
    void OnFinished();
    [DispId(0x00000002)]
    void OnControllableChanged([In] bool Value);
    [DispId(0x00000003)]
    void OnAbortableChanged([In] bool Value);
    [DispId(0x00000006)]
    void OnStateAllowedChanged([In] enPlasmaCleaningMode State);
    [DispId(0x00000007)]
    void OnStateDisallowedChanged([In] enPlasmaCleaningMode State);
    [DispId(0x00000008)]
    void OnError([MarshalAs(UnmanagedType.Error), In] Int32 Error);
    [DispId(0x00000001)]
    void _OnSynchronizedChanged([In] Int32 Value);
}


// ********************************************************************* //
// The type Rendario.XT.Instrument.gen.IControlItemPoleTipEvents
// ********************************************************************* //
[ComVisibleAttribute(false)]
public delegate void IControlItemPoleTipEvents_OnValueChangedEventHandler([In] enPoleTip State);

[ComVisibleAttribute(false)]
public delegate void IControlItemPoleTipEvents_OnTargetValueChangedEventHandler([In] enPoleTip State);

[ComVisibleAttribute(false)]
public delegate void IControlItemPoleTipEvents_OnFinishedEventHandler();

[ComVisibleAttribute(false)]
public delegate void IControlItemPoleTipEvents_OnControllableChangedEventHandler([In] bool Value);

[ComVisibleAttribute(false)]
public delegate void IControlItemPoleTipEvents_OnAbortableChangedEventHandler([In] bool Value);

[ComVisibleAttribute(false)]
public delegate void IControlItemPoleTipEvents_OnStateAllowedChangedEventHandler([In] enPoleTip State);

[ComVisibleAttribute(false)]
public delegate void IControlItemPoleTipEvents_OnStateDisallowedChangedEventHandler([In] enPoleTip State);

[ComVisibleAttribute(false)]
public delegate void IControlItemPoleTipEvents_OnErrorEventHandler([In] [MarshalAs(UnmanagedType.Error)] Int32 Error);

[ComVisibleAttribute(false)]
public delegate void IControlItemPoleTipEvents__OnSynchronizedChangedEventHandler([In] Int32 Value);


// ********************************************************************* //
// The type Rendario.XT.Instrument.gen.IControlItemPoleTip
//        GUID: {4F0B5525-4C37-49C7-AAE5-6497D9A76FCD}
// ********************************************************************* //
[ComImport]
[Guid("4F0B5525-4C37-49C7-AAE5-6497D9A76FCD")]
[TypeLibType((Int16)(TypeLibTypeFlags.FDual) | (Int16)TypeLibTypeFlags.FDispatchable)]
public interface IControlItemPoleTip
{
    [DispId(0x00000001)]
    void SetTargetValue([In] enPoleTip enState, [In] enCallType CallType = default(enCallType));
}


// ********************************************************************* //
// The type Rendario.XT.Instrument.gen.IControlItemPoleTipEvents
// ********************************************************************* //
[ComImport]
[Guid("11B9786F-D7C2-4D55-857F-D26F2221D9CF")]
[TypeLibType((Int16)TypeLibTypeFlags.FDispatchable)]
[InterfaceType((Int16)(ComInterfaceType.InterfaceIsIDispatch))]
public interface IControlItemPoleTipEvents
{
    [DispId(0x00000004)]
    void OnValueChanged([In] enPoleTip State);
    [DispId(0x00000005)]
    void OnTargetValueChanged([In] enPoleTip State);
    [DispId(0x00000009)]
    void OnFinished();
    [DispId(0x00000002)]
    void OnControllableChanged([In] bool Value);
    [DispId(0x00000003)]
    void OnAbortableChanged([In] bool Value);
    [DispId(0x00000006)]
    void OnStateAllowedChanged([In] enPoleTip State);
    [DispId(0x00000007)]
    void OnStateDisallowedChanged([In] enPoleTip State);
    [DispId(0x00000008)]
    void OnError([MarshalAs(UnmanagedType.Error), In] Int32 Error);
    [DispId(0x00000001)]
    void _OnSynchronizedChanged([In] Int32 Value);
}


// ********************************************************************* //
// The type Rendario.XT.Instrument.gen.IControlItemScanMode
//        GUID: {99DFFB8D-40E8-4E08-90B3-ECCB21A96280}
[ComImport]
[Guid("99DFFB8D-40E8-4E08-90B3-ECCB21A96280")]
[TypeLibType((Int16)(TypeLibTypeFlags.FDual) | (Int16)TypeLibTypeFlags.FDispatchable)]
public interface IControlItemScanMode
{
    [DispId(0x00000001)]
    void SetTargetValue([In] enScanMode enState, [In] enCallType CallType = default(enCallType));
}


// ********************************************************************* //
// The type Rendario.XT.Instrument.gen.IControlItemScanModeEvents
// ********************************************************************* //
[ComVisibleAttribute(false)]
public delegate void IControlItemScanModeEvents_OnTargetValueChangedEventHandler([In] enScanMode State);

[ComVisibleAttribute(false)]
public delegate void IControlItemScanModeEvents_OnFinishedEventHandler();

[ComVisibleAttribute(false)]
public delegate void IControlItemScanModeEvents_OnControllableChangedEventHandler([In] bool Value);

[ComVisibleAttribute(false)]
public delegate void IControlItemScanModeEvents_OnAbortableChangedEventHandler([In] bool Value);

[ComVisibleAttribute(false)]
public delegate void IControlItemScanModeEvents_OnStateAllowedChangedEventHandler([In] enScanMode State);

[ComVisibleAttribute(false)]
public delegate void IControlItemScanModeEvents_OnStateDisallowedChangedEventHandler([In] enScanMode State);

[ComVisibleAttribute(false)]
public delegate void IControlItemScanModeEvents_OnErrorEventHandler([In] [MarshalAs(UnmanagedType.Error)] Int32 Error);

[ComVisibleAttribute(false)]
public delegate void IControlItemScanModeEvents__OnSynchronizedChangedEventHandler([In] Int32 Value);


[ComImport]
[TypeLibType((Int16)TypeLibTypeFlags.FDispatchable)]
[InterfaceType((Int16)(ComInterfaceType.InterfaceIsIDispatch))]
[Guid("E6682CD7-76CF-4EA3-B5A4-3DE83F289002")]
public interface IControlItemScanModeEvents
{
    [DispId(0x00000004)]
    void OnValueChanged([In] enScanMode State);
    [DispId(0x00000005)]
    void OnTargetValueChanged([In] enScanMode State);
    [DispId(0x00000009)]
    void OnFinished();
    [DispId(0x00000002)]
    void OnControllableChanged([In] bool Value);
    [DispId(0x00000003)]
    void OnAbortableChanged([In] bool Value);
    [DispId(0x00000006)]
    void OnStateAllowedChanged([In] enScanMode State);
    [DispId(0x00000007)]
    void OnStateDisallowedChanged([In] enScanMode State);
    [DispId(0x00000008)]
    void OnError([MarshalAs(UnmanagedType.Error), In] Int32 Error);
    [DispId(0x00000001)]
    void _OnSynchronizedChanged([In] Int32 Value);
}


// ********************************************************************* //
// The type Rendario.XT.Instrument.gen.IControlItemSemOpticalMode
//        GUID: {2485014D-CE1A-48C8-8B89-2DE3C436A17B}
// ********************************************************************* //
[ComImport]
[Guid("2485014D-CE1A-48C8-8B89-2DE3C436A17B")]
[TypeLibType((Int16)(TypeLibTypeFlags.FDual) | (Int16)TypeLibTypeFlags.FDispatchable)]
public interface IControlItemSemOpticalMode
{
    [DispId(0x00000001)]
    void SetTargetValue([In] enSemOpticalMode enState, [In] enCallType CallType = default(enCallType));
}


// ********************************************************************* //
// The type Rendario.XT.Instrument.gen.IControlItemSemOpticalModeEvents
// ********************************************************************* //
[ComVisibleAttribute(false)]
public delegate void IControlItemSemOpticalModeEvents_OnTargetValueChangedEventHandler([In] enSemOpticalMode State);

[ComVisibleAttribute(false)]
public delegate void IControlItemSemOpticalModeEvents_OnFinishedEventHandler();

[ComVisibleAttribute(false)]
public delegate void IControlItemSemOpticalModeEvents_OnControllableChangedEventHandler([In] bool Value);

[ComVisibleAttribute(false)]
public delegate void IControlItemSemOpticalModeEvents_OnAbortableChangedEventHandler([In] bool Value);

[ComVisibleAttribute(false)]
public delegate void IControlItemSemOpticalModeEvents_OnStateAllowedChangedEventHandler([In] enSemOpticalMode State);

[ComVisibleAttribute(false)]
public delegate void IControlItemSemOpticalModeEvents_OnStateDisallowedChangedEventHandler([In] enSemOpticalMode State);

[ComVisibleAttribute(false)]
public delegate void IControlItemSemOpticalModeEvents_OnErrorEventHandler([In] [MarshalAs(UnmanagedType.Error)] Int32 Error);

[ComVisibleAttribute(false)]
public delegate void IControlItemSemOpticalModeEvents__OnSynchronizedChangedEventHandler([In] Int32 Value);


[ComImport]
[TypeLibType((Int16)TypeLibTypeFlags.FDispatchable)]
[InterfaceType((Int16)(ComInterfaceType.InterfaceIsIDispatch))]
[Guid("C973A438-40C0-4DE0-9D8A-E410AD9DC117")]
public interface IControlItemSemOpticalModeEvents
{
    [DispId(0x00000004)]
    void OnValueChanged([In] enSemOpticalMode State);
    [DispId(0x00000005)]
    void OnTargetValueChanged([In] enSemOpticalMode State);
    [DispId(0x00000009)]
    void OnFinished();
    [DispId(0x00000002)]
    void OnControllableChanged([In] bool Value);
    [DispId(0x00000003)]
    void OnAbortableChanged([In] bool Value);
    [DispId(0x00000006)]
    void OnStateAllowedChanged([In] enSemOpticalMode State);
    [DispId(0x00000007)]
    void OnStateDisallowedChanged([In] enSemOpticalMode State);
    [DispId(0x00000008)]
    void OnError([MarshalAs(UnmanagedType.Error), In] Int32 Error);
    [DispId(0x00000001)]
    void _OnSynchronizedChanged([In] Int32 Value);
}


// *********************************************************************//
// Interface: ICutEdgeCalibration
// Flags:     (64) Dual
// GUID:      {F9286456-DE90-4AB4-8171-C932AF9C2DA9}
// *********************************************************************//
[ComImport]
[Guid("F9286456-DE90-4AB4-8171-C932AF9C2DA9")]
[TypeLibType((Int16)(int)(TypeLibTypeFlags.FDual))]
[InterfaceType((Int16)(1))]
public interface ICutEdgeCalibration
{
    [DispId(0x00000001)]
    void AddRecord([In] Double HV, [In] Int32 nApertureIndex, [In] Double spotAngle, [In] Double offsetX, [In] Double offsetY);
    [DispId(0x00000002)]
    Boolean GetRecord([In] Double HV, [In] Int32 nApertureIndex, [In] Double spotAngle, [Out] out Double offsetX, [Out] out Double offsetY);
    [DispId(0x00000003)]
    void DeleteRecord([In] Double HV, [In] Int32 nApertureIndex, [In] Double spotAngle);
    [DispId(0x00000004)]
    void EraseTable();
};


// *********************************************************************//
// Interface: ICrossoverScanSettings
// Flags:     (256) OleAutomation
// GUID:      {F8958927-AE32-439F-B267-EB72832A98ED}
// *********************************************************************//
[ComImport]
[Guid("F8958927-AE32-439F-B267-EB72832A98ED")]
[TypeLibType((Int16)(int)(TypeLibTypeFlags.FOleAutomation))]
[InterfaceType((short)1)]
public interface ICrossoverScanSettings
{
    void GetResolution([Out] out Int32 Width, [Out] out Int32 Height, [Out] out Int32 Depth);
    
    void SetResolution([In] Int32 Width, [In] Int32 Height, [In] Int32 Depth);
    
    void GetDwell([Out] out Double DwellTime);
    
    void SetDwell([In] Double DwellTime);
};



// ***********************************************************************
// @@ GENERATED SECTION ENDS HERE @@ //
// <-RENDARIO-GEN-> // DO NOT EDIT CONTENT ABOVE THIS LINE//
}
