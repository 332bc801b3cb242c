/*
 * Snapshot of the stage's sample-plane state, taken when the record is constructed: time, machine
 * name, application and microscope versions and, if a sample plane is set on the stage, its tilt
 * and stage-to-mechanical matrix. The properties have private setters and are filled from the data
 * contract members when a saved record is loaded.
 */
using System;
using System.Runtime.Serialization;
using Maps.Plugins.Interfaces.Services;
using Rendario.Applications.Perseus.Plugin.SEM.Interoperability;

namespace Plugin.Cryo.Manager
{
    [DataContract(IsReference = true)]
    public class CryoSamplePlaneRecord
    {
        public CryoSamplePlaneRecord(IApplicationService appService, ISemManager semManager)
        {
            // Local time, not UTC.
            this.DateTime = System.DateTime.Now;
            this.ComputerName = Environment.MachineName;
            this.ApplicationVersion = appService.Version;
            this.MicroscopeModel = semManager.MicroscopeModel;
            this.MicroscopeVersion = semManager.MicroscopeVersion;
            // Without a sample plane the record stores Angle.Empty and a default-constructed
            // matrix, so consumers must not read those as measured values.
            if (semManager.Stage.IsSamplePlaneSet)
            {
                this.SampleTilt = semManager.Stage.SamplePlaneTilt;
                this.StageToMechanicalMatrix = semManager.Stage.StageToMechanicalMatrix;
            }
            else
            {
                this.SampleTilt = Rendario.Applications.Perseus.Base.Types.Angle.Empty;
                this.StageToMechanicalMatrix = new System.Windows.Media.Media3D.Matrix3D();
            }
        }

        [DataMember]
        public DateTime DateTime { get; private set; }

        [DataMember]
        public string ComputerName { get; private set; }

        [DataMember]
        public Version ApplicationVersion { get; private set; }

        [DataMember]
        public string MicroscopeModel { get; private set; }

        [DataMember]
        public Version MicroscopeVersion { get; private set; }

        [DataMember]
        public Rendario.Applications.Perseus.Base.Types.Angle SampleTilt { get; private set; }

        [DataMember]
        public System.Windows.Media.Media3D.Matrix3D StageToMechanicalMatrix { get; private set; }
    }
}
