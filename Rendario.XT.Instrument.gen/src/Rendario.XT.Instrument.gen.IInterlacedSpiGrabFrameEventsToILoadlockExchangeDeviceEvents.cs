/*
 * Declares managed views of COM interfaces together with delegate types whose parameter lists copy
 * the methods of the event interfaces. None of these interfaces is implemented here. Each is tied
 * to a COM interface by its Guid, and the runtime turns calls on it into calls on the COM object.
 * Interfaces marked InterfaceType 2 are dispatch-only, so calls go through IDispatch by DispId.
 * The rest are called through the vtable, so their member order counts. The *Events interfaces are
 * source interfaces that a sink implements so the COM object can call back into managed code.
 */
using Rendario.Imaging.gen;
using Rendario.XT.Common.gen;
using System;
using System.Collections;
using System.Drawing.Design;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;


namespace Rendario.XT.Instrument.gen {
   #region Delegates
   /// <summary>
   /// ComVisible(false) keeps these delegates out of what COM sees. Each one has the same
   /// parameters, attributes included, as the event method named after the underscore, so a handler
   /// can be given the callback's arguments unchanged.
   /// </summary>
   [ComVisible(false)]
   public delegate void ILeakCurrentPredictorEvents_OnValueChangedEventHandler();

   [ComVisible(false)]
   public delegate void ILevelingStateControlEvents_OnValueChangedEventHandler([In] enLevelingState State);

   [ComVisible(false)]
   public delegate void ILevelingStateControlEvents_OnTargetValueChangedEventHandler([In] enLevelingState State);

   [ComVisible(false)]
   public delegate void ILevelingStateControlEvents_OnControllableChangedEventHandler([In] Boolean Value);

   [ComVisible(false)]
   public delegate void ILevelingStateControlEvents_OnAbortableChangedEventHandler([In] Boolean Value);

   [ComVisible(false)]
   public delegate void ILevelingStateControlEvents_OnFinishedEventHandler();

   [ComVisible(false)]
   public delegate void ILevelingStateControlEvents_OnStateAllowedChangedEventHandler([In] enLevelingState State);

   [ComVisible(false)]
   public delegate void ILevelingStateControlEvents_OnStateDisallowedChangedEventHandler([In] enLevelingState State);

   /// <summary>
   /// UnmanagedType.Error marshals the Int32 as an HRESULT (VT_ERROR) rather than a plain integer,
   /// matching OnError below.
   /// </summary>
   [ComVisible(false)]
   public delegate void ILevelingStateControlEvents_OnErrorEventHandler([In, MarshalAs(UnmanagedType.Error)] Int32 Error);

   [ComVisible(false)]
   public delegate void ILevelingStateControlEvents__OnSynchronizedChangedEventHandler([In] Int32 Value);

   [ComVisible(false)]
   public delegate void ILineModeSettingsEvents_OnResolutionChangedEventHandler([In] Int32 Width, [In] Int32 Height, [In] Int32 Depth);

   [ComVisible(false)]
   public delegate void ILineModeSettingsEvents_OnPositionChangedEventHandler([In] Double Position);

   [ComVisible(false)]
   public delegate void ILoadlockAccessEvents_OnClientChangedEventHandler(LoadlockAccessClient Client);

   [ComVisible(false)]
   public delegate void ILoadLockEvents_OnStateChangedEventHandler([In] enLoadLockState State);

   [ComVisible(false)]
   public delegate void ILoadLockEvents_OnRunningActionChangedEventHandler([In] enLoadLockRunningAction RunningAction);

   [ComVisible(false)]
   public delegate void ILoadLockEvents_OnNavCamReadyEventHandler();

   [ComVisible(false)]
   public delegate void ILoadlockExchangeDeviceEvents_OnStateChangedEventHandler([In] LoadlockExchangeDeviceState State);
   #endregion

   /// <summary>
   /// TypeLibType 4096 is FDispatchable and InterfaceType 2 is InterfaceIsIDispatch, so the COM
   /// object calls this sink only through IDispatch::Invoke with DispId 100.
   /// </summary>
   [ComImport()]
   [TypeLibType((Int16)4096)]
   [Guid("ABD36CD2-2597-40C0-8EB2-28368210E384")]
   [InterfaceType((Int16)2)]
   public interface IInterlacedSpiGrabFrameEvents {
      [DispId(100)]
      void OnInterlacedSpiGrabFrameFinished();
   }

   /// <summary>
   /// TypeLibType 4160 is FDispatchable plus FDual. With no InterfaceType attribute, the interface
   /// is treated as dual, so its vtable order must match the COM definition.
   /// </summary>
   [ComImport()]
   [TypeLibType((Int16)4160)]
   [Guid("197E8BAC-7A57-4043-9B40-5E19AB7A2CC2")]
   public interface IIonBeam : ICPBeam {
      /// <summary>
      /// Properties that take arguments are exposed as get_ methods with parameters, because C# has
      /// no named indexed properties. Each call is sent with the DispId shown.
      /// </summary>
      [DispId(24)]
      Double get_ExpectedBeamDiameter([In] Double HV, [In] Double Spot, [In] Double ApertureDiameter);

      [DispId(30)]
      Double get_BeamDefinitionApertureDiameter([In] Int32 BeamCurrentIndex);

      [DispId(31)]
      Double get_ExpectedBeamCurrentForBCIndex([In] Double HV, [In] Int32 BeamCurrentIndex);

      [DispId(32)]
      Double get_ExpectedBeamDiameterForBCIndex([In] Double HV, [In] Int32 BeamCurrentIndex);

      [DispId(34)]
      Double get_MeasuredBeamCurrent([In] Double HV, [In] Int32 ApertureIndex);

      [DispId(35)]
      Double get_MeasuredBeamCurrentForBCIndex([In] Double HV, [In] Int32 BeamCurrentIndex, [In] Int32 ApertureIndex);
   }

   [ComImport()]
   [TypeLibType((Int16)4160)]
   [Guid("8169A082-8563-43A0-A11A-62E625810C0A")]
   public interface ILMIS : ISource {
      [DispId(5)]
      void InstalledNew();
   }

   /// <summary>
   /// The three properties return ControlItemFloat objects rather than numbers. A caller reads or
   /// changes the value through the returned object.
   /// </summary>
   [ComImport()]
   [Guid("11EBA5AA-9681-4BEF-BC44-1694396E4528")]
   [TypeLibType((Int16)4160)]
   public interface ILUT {
      [DispId(1)]
      void Reset();

      [DispId(2)]
      ControlItemFloat DigitalContrast {
         [return: MarshalAs(UnmanagedType.Interface)]
         [DispId(2)]
         get;
      }

      [DispId(3)]
      ControlItemFloat DigitalBrightness {
         [return: MarshalAs(UnmanagedType.Interface)]
         [DispId(3)]
         get;
      }

      [DispId(4)]
      ControlItemFloat DigitalGamma {
         [return: MarshalAs(UnmanagedType.Interface)]
         [DispId(4)]
         get;
      }
   }

   /// <summary>
   /// InterfaceType 1 makes this an IUnknown-only interface, so the single method is reached by
   /// vtable slot with no DispId.
   /// </summary>
   [ComImport()]
   [InterfaceType((Int16)1)]
   [TypeLibType((Int16)256)]
   [Guid("69E6A024-3DBE-42AB-8152-8FA90FD585E8")]
   public interface ILeakCurrentPredictor {
      /// <summary>
      /// The argument is passed as a raw IUnknown pointer, so any COM object can be given. A
      /// failing HRESULT is raised as an exception, and the double comes from the retval parameter.
      /// </summary>
      double GetLeakCurrentIncrease([In, MarshalAs(UnmanagedType.IUnknown)] Object patternListEx);
   }

   [ComImport()]
   [Guid("BBE5F10A-2E44-4292-AD87-F2A64941ACD6")]
   [InterfaceType((Int16)2)]
   [TypeLibType((Int16)4096)]
   public interface ILeakCurrentPredictorEvents {
      /// <summary>
      /// PreserveSig stops the runtime from rewriting this signature into an HRESULT-returning
      /// form.
      /// </summary>
      [PreserveSig()]
      [DispId(1)]
      void OnValueChanged();
   }

   [ComImport()]
   [Guid("09E15775-490C-4CEC-9020-FDA1CB028BDF")]
   [TypeLibType((Int16)4160)]
   public interface ILevelingStateControl {
      /// <summary>
      /// When CallType is left out, C# passes default(enCallType), the enum's zero value.
      /// </summary>
      [DispId(1)]
      void SetTargetValue([In] enLevelingState State, [In] enCallType CallType = default(enCallType));
   }

   /// <summary>
   /// The methods are declared out of DispId order. That is harmless for a dispinterface, because
   /// Invoke matches callbacks by DispId and not by position.
   /// </summary>
   [ComImport()]
   [InterfaceType((Int16)2)]
   [TypeLibType((Int16)4096)]
   [Guid("79B9073B-0E5B-4DBE-A114-F9474CC9CA33")]
   public interface ILevelingStateControlEvents {
      [DispId(4)]
      void OnValueChanged([In] enLevelingState State);

      [DispId(5)]
      void OnTargetValueChanged([In] enLevelingState State);

      [DispId(9)]
      void OnFinished();

      [DispId(2)]
      void OnControllableChanged([In] Boolean Value);

      [DispId(3)]
      void OnAbortableChanged([In] Boolean Value);

      [DispId(6)]
      void OnStateAllowedChanged([In] enLevelingState State);

      [DispId(7)]
      void OnStateDisallowedChanged([In] enLevelingState State);

      [DispId(8)]
      void OnError([In, MarshalAs(UnmanagedType.Error)] Int32 Error);

      [DispId(1)]
      void _OnSynchronizedChanged([In] Int32 Value);
   }

   [ComImport()]
   [Guid("A08DB6A5-0D6E-45F5-9BD1-51A10C1EA372")]
   [TypeLibType((Int16)4160)]
   public interface ILevelingStates : IEnumerable {
      /// <summary>
      /// DispId -4 is DISPID_NEWENUM. The custom marshaler wraps the COM IEnumVARIANT as an
      /// IEnumerator, so foreach works over the collection.
      /// </summary>
      [DispId(-4)]
      [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
      new IEnumerator GetEnumerator();

      /// <summary>
      /// DispId 0 is DISPID_VALUE, the collection's default member, which is read here as an
      /// indexer.
      /// </summary>
      [DispId(0)]
      enLevelingState this[[In] Int32 Index] {
         [DispId(0)]
         get;
      }

      [DispId(2)]
      Int32 Count {
         [DispId(2)]
         get;
      }

      /// <summary>
      /// This lookup and get_NameByState convert in opposite directions between an enLevelingState
      /// and its BSTR name.
      /// </summary>
      [DispId(3)]
      enLevelingState get_StateByName([In, MarshalAs(UnmanagedType.BStr)] String Name);

      [DispId(4)]
      Boolean get_IsStateMember([In] enLevelingState State);

      [return: MarshalAs(UnmanagedType.BStr)]
      [DispId(5)]
      String get_NameByState([In] enLevelingState State);
   }

   [ComImport()]
   [Guid("AFD841B1-820E-41FE-9049-43A16BE2C981")]
   [TypeLibType((Int16)4160)]
   public interface ILineModeSettings {
      /// <summary>
      /// All three values come back through out parameters in one call, the same triple that
      /// SetResolution takes and that OnResolutionChanged reports.
      /// </summary>
      [DispId(4)]
      void GetResolution(out Int32 Width, out Int32 Height, out Int32 Depth);

      [DispId(5)]
      void SetResolution([In] Int32 Width, [In] Int32 Height, [In] Int32 Depth);
   }

   [ComImport()]
   [Guid("E326BB35-69F4-47CA-93F3-EB44F6FF11B2")]
   [InterfaceType((Int16)2)]
   [TypeLibType((Int16)4096)]
   public interface ILineModeSettingsEvents {
      [DispId(1)]
      void OnResolutionChanged([In] Int32 Width, [In] Int32 Height, [In] Int32 Depth);

      [DispId(2)]
      void OnPositionChanged([In] Double Position);
   }

   [ComImport()]
   [Guid("512828CC-3B89-44C4-B85A-2929C3A378C3")]
   [InterfaceType((Int16)2)]
   [TypeLibType((Int16)4096)]
   public interface ILoadLockEvents {
      [DispId(1)]
      void OnStateChanged([In] enLoadLockState State);

      [DispId(2)]
      void OnRunningActionChanged([In] enLoadLockRunningAction RunningAction);

      [DispId(3)]
      void OnNavCamReady();
   }

   [ComImport()]
   [InterfaceType((Int16)1)]
   [Guid("F324DBB4-6D29-4383-87A0-9C1E5C597B6A")]
   [TypeLibType((Int16)256)]
   public interface ILoadlockAccess {
      /// <summary>
      /// The client is returned through an out parameter, not as a return value. The vtable
      /// signature keeps that shape.
      /// </summary>
      void GetClient(out LoadlockAccessClient pClient);

      void SetClient([In] LoadlockAccessClient Client);
   }

   /// <summary>
   /// DefaultMember names OnClientChanged, which matches its DispId 0 (DISPID_VALUE). A default
   /// invoke on the sink therefore lands on that method.
   /// </summary>
   [ComImport()]
   [Guid("CC0FBA7F-F38E-4463-BC3F-0A9BED4C8405")]
   [InterfaceType((Int16)2)]
   [TypeLibType((Int16)4096)]
   [DefaultMember("OnClientChanged")]
   public interface ILoadlockAccessEvents {
      [DispId(0)]
      void OnClientChanged(LoadlockAccessClient Client);
   }

   /// <summary>
   /// The single callback reports each new LoadlockExchangeDeviceState through IDispatch using
   /// DispId 1.
   /// </summary>
   [ComImport()]
   [Guid("1AEE5557-1805-4785-95C4-CB021D5C754C")]
   [InterfaceType((Int16)2)]
   [TypeLibType((Int16)4096)]
   public interface ILoadlockExchangeDeviceEvents {
      [DispId(1)]
      void OnStateChanged([In] LoadlockExchangeDeviceState State);
   }
}
