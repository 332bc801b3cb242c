/*
 * Declares managed wrappers for COM coclasses: each ComImport class is bound by its GuidAttribute
 * CLSID, so creating one with new asks COM for that coclass, and every extern InternalCall method
 * is carried out by the COM object, not by managed code. Eleven parameter wrappers share three
 * calls for access mode, name and parameter type. Three pattern-shape wrappers add cloning and XML
 * load and save. Two pattern-engine wrappers drive runs through start, pause, resume, reset and
 * stepping calls, and a collection wrapper exposes a COM enumerator as an IEnumerator. Each class
 * names its COM event source interface.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IParameterDBBeamTypeEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("61878F79-C76B-429F-A06E-59E025462AC8")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public partial class ParameterDBBeamTypeClass : IParameterDBBeamType, ParameterDBBeamType, IParameterDBBeamTypeEvents_Event, Rendario.XT.Common.gen.IParameter
    {
        
        /// <summary>
        /// Because the class carries ComImport, the C# compiler requires every member to be extern
        /// or abstract, so no managed body can be added here; the runtime sends the call to the COM
        /// object and turns a failing HRESULT into a thrown managed exception. The class implements
        /// both IParameterBeamType and Common.gen.IParameter, so code that holds only the common
        /// interface can still read access, name and type. The TypeLibType value 2 is
        /// TypeLibTypeFlags.FCanCreate, which marks the coclass as creatable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Rendario.XT.Common.gen.enAccessType GetAccess();
        
        /// <summary>
        /// The COM side returns a BSTR. The marshaler copies it into a managed string and frees the
        /// BSTR, so callers never release anything, and a null BSTR comes back as null. Each call
        /// crosses the COM boundary again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetName();
        
        /// <summary>
        /// This parameterless GetType hides Object.GetType. On a variable typed as this class,
        /// GetType() returns the enParameterType reported by COM, not a System.Type, so cast to
        /// object first when the runtime type is needed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Rendario.XT.Common.gen.enParameterType GetType();
    }
    
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IParameterEndpointAlgorithmTypeEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("EC0CB32B-6433-45A0-926B-823A6F87C06B")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public partial class ParameterEndpointAlgorithmTypeClass : IParameterEndpointAlgorithmType, ParameterEndpointAlgorithmType, IParameterEndpointAlgorithmTypeEvents_Event, Rendario.XT.Common.gen.IParameter
    {
        
        /// <summary>
        /// Same three calls as the beam-type wrapper, here bound to the endpoint-algorithm coclass.
        /// The ComSourceInterfaces string is a null-separated list that ends in a double null, and
        /// it names only IParameterEndpointAlgorithmTypeEvents as the source of this object's
        /// events.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Rendario.XT.Common.gen.enAccessType GetAccess();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetName();
        
        /// <summary>
        /// This also hides Object.GetType. Reflection or logging code that calls GetType() on this
        /// static type gets the parameter enum instead of a Type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Rendario.XT.Common.gen.enParameterType GetType();
    }
    
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IParameterEndpointSignalTypeEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("5E57ADB7-0B98-41F7-BA4B-FDDA3021B7E2")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public partial class ParameterEndpointSignalTypeClass : IParameterEndpointSignalType, ParameterEndpointSignalType, IParameterEndpointSignalTypeEvents_Event, Rendario.XT.Common.gen.IParameter
    {
        
        /// <summary>
        /// Wrapper for the endpoint-signal coclass. Listing both IParameterEndpointSignalType and
        /// the coclass interface ParameterEndpointSignalType lets a variable of either type hold an
        /// instance, and the public virtual methods satisfy both by matching signature.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Rendario.XT.Common.gen.enAccessType GetAccess();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetName();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Rendario.XT.Common.gen.enParameterType GetType();
    }
    
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IParameterEndpointTypeEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("6C2057B8-1F0C-4D17-A113-8223D3BC6A71")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public partial class ParameterEndpointTypeClass : IParameterEndpointType, ParameterEndpointType, IParameterEndpointTypeEvents_Event, Rendario.XT.Common.gen.IParameter
    {
        
        /// <summary>
        /// Wrapper for the endpoint-type coclass. The wrapper keeps a COM reference until it is
        /// collected or passed to Marshal.ReleaseComObject, so long-lived holders should release it
        /// explicitly when done.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Rendario.XT.Common.gen.enAccessType GetAccess();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetName();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Rendario.XT.Common.gen.enParameterType GetType();
    }
    
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IParameterFillStyleEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("A9D0167E-209D-4C9D-B16B-A631E1E3D695")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public partial class ParameterFillStyleClass : IParameterFillStyle, ParameterFillStyle, IParameterFillStyleEvents_Event, Rendario.XT.Common.gen.IParameter
    {
        
        /// <summary>
        /// Wrapper for the fill-style coclass. Its events arrive through IParameterFillStyleEvents,
        /// exposed to managed subscribers via IParameterFillStyleEvents_Event.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Rendario.XT.Common.gen.enAccessType GetAccess();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetName();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Rendario.XT.Common.gen.enParameterType GetType();
    }
    
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IParameterMillModeEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("390FAFB5-3C0A-4557-8384-220254E86FA5")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public partial class ParameterMillModeClass : IParameterMillMode, ParameterMillMode, IParameterMillModeEvents_Event, Rendario.XT.Common.gen.IParameter
    {
        
        /// <summary>
        /// Wrapper for the mill-mode coclass. The enAccessType result comes straight from the COM
        /// object, and nothing in this class caches it, so a later call can report a different
        /// value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Rendario.XT.Common.gen.enAccessType GetAccess();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetName();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Rendario.XT.Common.gen.enParameterType GetType();
    }
    
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IParameterPolygonScanTypeEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("9B11041B-B310-41B9-B131-9A10F03785E5")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public partial class ParameterPolygonScanTypeClass : IParameterPolygonScanType, ParameterPolygonScanType, IParameterPolygonScanTypeEvents_Event, Rendario.XT.Common.gen.IParameter
    {
        
        /// <summary>
        /// Wrapper for the polygon-scan-type coclass. It is reachable through Common.gen.IParameter
        /// like the other parameter wrappers, so one loop over that interface can handle them all.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Rendario.XT.Common.gen.enAccessType GetAccess();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetName();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Rendario.XT.Common.gen.enParameterType GetType();
    }
    
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IParameterRCSScanMethodEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("9F44E25E-BAF1-400C-8DD7-124C3FDC5205")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public partial class ParameterRCSScanMethodClass : IParameterRCSScanMethod, ParameterRCSScanMethod, IParameterRCSScanMethodEvents_Event, Rendario.XT.Common.gen.IParameter
    {
        
        /// <summary>
        /// Wrapper for the RCS-scan-method coclass, with events through
        /// IParameterRCSScanMethodEvents. Like every parameter wrapper here, it has only extern
        /// members, so the coclass alone defines what each call returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Rendario.XT.Common.gen.enAccessType GetAccess();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetName();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Rendario.XT.Common.gen.enParameterType GetType();
    }
    
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IParameterRectangularScanDirectionEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("B478BDA7-B051-4379-9500-F68AE9F2F492")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public partial class ParameterRectangularScanDirectionClass : IParameterRectangularScanDirection, ParameterRectangularScanDirection, IParameterRectangularScanDirectionEvents_Event, Rendario.XT.Common.gen.IParameter
    {
        
        /// <summary>
        /// Wrapper for the rectangular-scan-direction coclass. Its GUID differs from the
        /// scan-direction wrapper's, so the two are separate coclasses even though their members
        /// match.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Rendario.XT.Common.gen.enAccessType GetAccess();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetName();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Rendario.XT.Common.gen.enParameterType GetType();
    }
    
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IParameterRectangularScanTypeEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("172A6B4F-0283-4C12-B37A-6998DE2C4D25")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public partial class ParameterRectangularScanTypeClass : IParameterRectangularScanType, ParameterRectangularScanType, IParameterRectangularScanTypeEvents_Event, Rendario.XT.Common.gen.IParameter
    {
        
        /// <summary>
        /// Wrapper for the rectangular-scan-type coclass. Changing its GuidAttribute would make new
        /// request a different CLSID from COM, and creation fails if that class is not registered.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Rendario.XT.Common.gen.enAccessType GetAccess();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetName();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Rendario.XT.Common.gen.enParameterType GetType();
    }
    
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IParameterScanDirectionEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(2)))]
    [System.Runtime.InteropServices.GuidAttribute("401F5115-B5A2-4952-826B-E8E6B46B3922")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public partial class ParameterScanDirectionClass : IParameterScanDirection, ParameterScanDirection, IParameterScanDirectionEvents_Event, Rendario.XT.Common.gen.IParameter
    {
        
        /// <summary>
        /// Wrapper for the scan-direction coclass, with events through
        /// IParameterScanDirectionEvents.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Rendario.XT.Common.gen.enAccessType GetAccess();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetName();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern Rendario.XT.Common.gen.enParameterType GetType();
    }
    
    /// <summary>
    /// The members carry no explicit values, so they take 0, 1 and 2 in declaration order on an int
    /// base. Inserting a member before enPatternAlignmentDwellTime would shift it from 2 to 3 and
    /// change the meaning of any number already stored or exchanged.
    /// </summary>
    public enum PatternAlignmentIndexType
    {
        
        enPatternAlignmentBeam,
        
        enPatternAlignmentOpticsIndex,
        
        enPatternAlignmentDwellTime,
    }
    
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IPatternBitmapEvents\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("86D23614-678F-4134-95D6-0D8DBA8E0FC5")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public partial class PatternBitmapClass : IPatternBitmap, PatternBitmap, IPatternBitmapEvents_Event, IPatternShape, IPatternRectangleBase, Rendario.XT.Common.gen.IXMLPersist
    {
        
        /// <summary>
        /// Late-bound IDispatch callers reach this by dispatch ID 18. The COM object returns an
        /// interface pointer, which is wrapped in a runtime-callable wrapper typed as
        /// IPatternShape. This class has no TypeLibType attribute, unlike the parameter wrappers.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IPatternShape Clone();
        
        /// <summary>
        /// Explicit implementation: a call made through an IPatternShape reference lands here, not
        /// on the public virtual Clone. Both are extern, so neither forwards to the other; the
        /// runtime dispatches each one to the COM object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern IPatternShape IPatternShape.Clone();
        
        /// <summary>
        /// Only the bitmap and cleaning-cross-section wrappers implement IPatternRectangleBase, so
        /// only they need this third Clone entry for calls made through that interface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern IPatternShape IPatternRectangleBase.Clone();
        
        /// <summary>
        /// With In and BStr, the managed string is copied into a BSTR for this call only and freed
        /// afterward. Nothing is copied back, and the XML format is whatever the COM object
        /// accepts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Load([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.BStr)] string xmlString);
        
        /// <summary>
        /// The COM object allocates the out BSTR, and the marshaler copies it into the string and
        /// frees it. Together with Load, this implements Common.gen.IXMLPersist, so code holding
        /// only that interface can persist any of the three shape wrappers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Save([MarshalAs(UnmanagedType.BStr)] out string xmlString);
    }
    
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IPatternCircleEvents\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("303A3487-54DA-48DA-ABFF-B8F60E93AA1D")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public partial class PatternCircleClass : IPatternCircle, PatternCircle, IPatternCircleEvents_Event, IPatternShape, Rendario.XT.Common.gen.IXMLPersist
    {
        
        /// <summary>
        /// Circle wrapper: it keeps the same dispatch ID 18 for Clone but does not implement
        /// IPatternRectangleBase, so it has only two Clone entries.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IPatternShape Clone();
        
        /// <summary>
        /// A call through an IPatternShape reference to a circle is dispatched here.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern IPatternShape IPatternShape.Clone();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Load([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.BStr)] string xmlString);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Save([MarshalAs(UnmanagedType.BStr)] out string xmlString);
    }
    
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IPatternCleaningCrossSectionEvents\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("2DB9AAB1-21E8-4A1B-9864-304B2B5CF4B6")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public partial class PatternCleaningCrossSectionClass : IPatternCleaningCrossSection, PatternCleaningCrossSection, IPatternCleaningCrossSectionEvents_Event, IPatternShape, IPatternRectangleBase, Rendario.XT.Common.gen.IXMLPersist
    {
        
        /// <summary>
        /// Cleaning-cross-section wrapper, laid out like the bitmap wrapper: three Clone entries
        /// for the public, IPatternShape and IPatternRectangleBase paths, plus IXMLPersist load and
        /// save.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern IPatternShape Clone();
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern IPatternShape IPatternShape.Clone();
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern IPatternShape IPatternRectangleBase.Clone();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Load([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.BStr)] string xmlString);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Save([MarshalAs(UnmanagedType.BStr)] out string xmlString);
    }
    
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IPatternEngineEvents\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("4A8E9CA9-FE4C-42FC-BAC8-27022FE5C405")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public partial class PatternEngine2Class : IPatternEngine2, PatternEngine2, IPatternEngineEvents_Event
    {
        
        /// <summary>
        /// Dispatch IDs 3 to 26 identify these calls to late-bound callers, and they match those on
        /// PatternEngineClass for the shared methods. Both engine wrappers source
        /// IPatternEngineEvents, so the same handlers can subscribe to either.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Start();
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Pause();
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Resume();
        
        /// <summary>
        /// The four Is… queries return a bool computed by the COM engine. This wrapper enforces no
        /// order between them and the Start, Pause, Resume and Reset commands.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsStartable();
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsPausable();
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsResumable();
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsResetable();
        
        /// <summary>
        /// Returns the int the engine reports, read fresh on each call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int ActivePattern();
        
        /// <summary>
        /// Dispatch IDs 16 and 20 are the forward and backward line-stepping calls. Both take no
        /// arguments, so each call moves one step as the engine defines it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CleaningCrossSectionMoveToNextLine();
        
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ProceedWithNextPattern();
        
        /// <summary>
        /// Query paired with ProceedWithNextPattern. The bool is evaluated by the engine at call
        /// time.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsProceedableWithNextPattern();
        
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CleaningCrossSectionMoveToPreviousLine();
        
        /// <summary>
        /// PatternID goes in by value as a 32-bit int. The wrapper does not check whether the id
        /// exists.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StartOnePass([System.Runtime.InteropServices.In()] int PatternID);
        
        /// <summary>
        /// The parameter is a plain int despite its name, so callers pass an integer, not a bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SyncBeamTravel([System.Runtime.InteropServices.In()] int IsStartable);
        
        /// <summary>
        /// These data-source calls exist only on PatternEngine2Class, under dispatch IDs 25 and 26.
        /// Both ImageDataSource arguments are passed as COM interface pointers, so callers must
        /// supply COM-backed objects or wrappers that implement the interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetDataSources([System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.Interface)] ImageDataSource ElectronDataSource, [System.Runtime.InteropServices.In()] [MarshalAs(UnmanagedType.Interface)] ImageDataSource IonDataSource);
        
        /// <summary>
        /// Both out pointers are wrapped in runtime-callable wrappers on return, and a null pointer
        /// from the engine arrives as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetDataSources([MarshalAs(UnmanagedType.Interface)] out ImageDataSource ElectronDataSource, [MarshalAs(UnmanagedType.Interface)] out ImageDataSource IonDataSource);
    }
    
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IPatternEngineEvents\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("2A2628B7-2BB8-4173-9939-7635DE56EAB9")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public partial class PatternEngineClass : IPatternEngine, PatternEngine, IPatternEngineEvents_Event
    {
        
        /// <summary>
        /// Same run-control calls and dispatch IDs as PatternEngine2Class, bound to its own CLSID,
        /// without SetDataSources and GetDataSources. Code that needs data sources must create the
        /// other class.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Start();
        
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Pause();
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Resume();
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsStartable();
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsPausable();
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsResumable();
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsResetable();
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int ActivePattern();
        
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CleaningCrossSectionMoveToNextLine();
        
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ProceedWithNextPattern();
        
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool IsProceedableWithNextPattern();
        
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CleaningCrossSectionMoveToPreviousLine();
        
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StartOnePass([System.Runtime.InteropServices.In()] int PatternID);
        
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SyncBeamTravel([System.Runtime.InteropServices.In()] int IsStartable);
    }
    
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IPatternEnginesEvents\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("6AB8FEEF-E5EA-4F7C-8B25-374176C827F8")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public partial class PatternEnginesClass : IPatternEngines, PatternEngines, IPatternEnginesEvents_Event, System.Collections.IEnumerable
    {
        
        /// <summary>
        /// Dispatch ID -4 is DISPID_NEWENUM. EnumeratorToEnumVariantMarshaler turns the
        /// IEnumVARIANT that COM returns into an IEnumerator, so foreach works on this class; items
        /// arrive as object and must be cast. The MarshalType string names the CustomMarshalers
        /// assembly exactly, and altering it breaks marshaler loading.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
    }
}
