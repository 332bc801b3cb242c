/*
 * Describes one fiducial of a site as an immutable data contract. The constructor sets five
 * private fields, and getter-only properties expose them. The data contract serializer fills those
 * same fields directly when the object crosses the service, without running the constructor.
 * Equality compares every field, while the hash uses only the guid; this stays consistent because
 * equal objects always share a guid.
 */
using Rendario.Applications.SAL;
using System;
using System.Runtime.Serialization;

namespace Plugin.Cryo.AutoTemBridge.Interfaces
{
    [DataContract]
    public class FiducialDefinition
    {
        public FiducialDefinition(Guid guid, string name, Position stagePosition, PositioningCoordinateSystem coordinateSystem, int planeIndex)
        {
            this.guid = guid;
            this.name = name;
            this.stagePosition = stagePosition;
            this.coordinateSystem = coordinateSystem;
            this.planeIndex = planeIndex;
        }

        [DataMember] Guid guid;
        public Guid Guid
        {
            get { return guid; }
        }

        [DataMember] String name;
        public String Name
        {
            get { return name; }
        }

        [DataMember] Position stagePosition;
        public Position StagePosition
        {
            get { return stagePosition; }
        }

        [DataMember] int planeIndex;
        public int PlaneIndex
        {
            get { return planeIndex; }
        }

        [DataMember] PositioningCoordinateSystem coordinateSystem;
        public PositioningCoordinateSystem CoordinateSystem
        {
            get { return coordinateSystem; }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // A non-fiducial argument casts to null, and the typed overload below then returns
            // false.
            FiducialDefinition siteDefinitionObj = obj as FiducialDefinition;
            return Equals(siteDefinitionObj);
        }

        /// <summary>
        /// Name is compared with string ==, which is ordinal and case-sensitive; stagePosition and
        /// coordinateSystem use whatever == operator their own types define.
        /// </summary>
        public bool Equals(FiducialDefinition p)
        {
            // If parameter is null return false:
            if (p is null)
            {
                return false;
            }

            // Return true if the fields match:
            return (guid == p.guid) && (name == p.name) && (stagePosition == p.stagePosition) && (coordinateSystem == p.coordinateSystem) && (planeIndex == p.planeIndex);
        }

        public override int GetHashCode()
        {
            return guid.GetHashCode();
        }
    }
}
