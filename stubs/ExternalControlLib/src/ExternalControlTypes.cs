// Stand-in for the type library of the Velox program's COM automation server (ExternalControlLib):
// the enums, event delegates and settings objects that the Velox manager passes to it. The values
// are those the Velox manager's embedded interop declarations give.
using System.Collections;
using System.Collections.Generic;

namespace ExternalControlLib
{
    public enum AcquisitionState
    {
        AcquisitionState_Idle = 0,
        AcquisitionState_Busy = 1,
    }

    public enum AcquisitionType
    {
        AcquisitionType_Stem_Raster = 0,
        AcquisitionType_Stem_Line = 1,
        AcquisitionType_Eds_Point = 2,
        AcquisitionType_Stem_Eds_Raster = 3,
        AcquisitionType_Stem_Eds_Line = 4,
    }

    public enum ControlState
    {
        ControlState_Unavailable = 0,
        ControlState_Available = 1,
    }

    public delegate void _IExternalControlEvents_AcquisitionErrorEventHandler(AcquisitionType AcquisitionType, string description);

    public delegate void _IExternalControlEvents_AcquisitionStoppedEventHandler(AcquisitionType AcquisitionType);

    public delegate void _IExternalControlEvents_UpdateProgressEventHandler(AcquisitionType AcquisitionType, double progressFraction);

    public interface IAcquisitionSettings
    {
    }

    public interface IEdsAcquisitionSettings : IAcquisitionSettings
    {
        /// <summary>Bits: 1 integrated (Int), 2 deconvoluted (Net), 4 weight % (Wt), 8 atomic % (At).</summary>
        uint QuantificationModes { get; set; }
    }

    public class EdsAcquisitionSettings : IEdsAcquisitionSettings
    {
        public uint QuantificationModes { get; set; }
    }

    public class AcquisitionSettingsCollection : IEnumerable<IAcquisitionSettings>
    {
        private readonly List<IAcquisitionSettings> settings = new List<IAcquisitionSettings>();

        public void Add(IAcquisitionSettings item) => settings.Add(item);

        public IEnumerator<IAcquisitionSettings> GetEnumerator() => settings.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>Named values stored with the acquired data.</summary>
    public class CustomFields : IEnumerable<KeyValuePair<string, object>>
    {
        private readonly Dictionary<string, object> fields = new Dictionary<string, object>();

        public void Set(string name, object value) => fields[name] = value;

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => fields.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public interface IExternalControl
    {
        ControlState ControlState();

        void StopAcquisition(AcquisitionType AcquisitionType);

        void AbortAcquisition(AcquisitionType AcquisitionType);

        AcquisitionState AcquisitionState(AcquisitionType AcquisitionType);

        double AcquisitionTime(AcquisitionType AcquisitionType, AcquisitionSettingsCollection pIAcquisitionSettingsCollection);

        void FinalizeExperiment(AcquisitionType AcquisitionType);

        void StartAcquisitionEx(AcquisitionType AcquisitionType, AcquisitionSettingsCollection pIAcquisitionSettingsCollection, CustomFields pCustomFields, string experimentPath, string experimentName, string experimentOutputTypeName);

        uint[] AcquisitionImageSize();
    }
}
