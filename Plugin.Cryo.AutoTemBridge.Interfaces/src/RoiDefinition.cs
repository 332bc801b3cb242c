/*
 * Describes one region of interest of a site as a data contract. It has five private serialized
 * fields, which the constructor sets once and read-only properties expose. Two instances are equal
 * only when all five fields match, and the hash uses the guid alone, so equal instances always
 * hash alike.
 */
using Rendario.Applications.SAL;
using System;
using System.Runtime.Serialization;

namespace Plugin.Cryo.AutoTemBridge.Interfaces
{
    [DataContract]
    public class RoiDefinition
    {
        public RoiDefinition(Guid guid, string name, Position stagePosition, PositioningCoordinateSystem coordinateSystem, int planeIndex)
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

        [DataMember] int planeIndex;

        public int PlaneIndex
        {
            get { return planeIndex; }
        }

        [DataMember] Position stagePosition;

        public Position StagePosition
        {
            get { return stagePosition; }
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

            // A non-RoiDefinition object casts to null and so compares unequal. SequenceEqual in
            // SiteDefinition also reaches the typed overload through this method.
            RoiDefinition siteDefinitionObj = obj as RoiDefinition;
            return Equals(siteDefinitionObj);
        }

        /// <summary>
        /// Name compares case-sensitively, while position and coordinate system rely on their own
        /// == operators.
        /// </summary>
        public bool Equals(RoiDefinition p)
        {
            // If parameter is null return false:
            if (p is null)
            {
                return false;
            }

            // Return true if the fields match:
            return (guid == p.guid) && (name == p.name) && (stagePosition == p.stagePosition) && (coordinateSystem == p.coordinateSystem) && (planeIndex == p.planeIndex);
        }

        /// <summary>
        /// Because the hash uses the guid and Equals checks every field, two states of the same ROI
        /// land in the same bucket and Equals then tells them apart.
        /// </summary>
        public override int GetHashCode()
        {
            return guid.GetHashCode();
        }
    }
}
