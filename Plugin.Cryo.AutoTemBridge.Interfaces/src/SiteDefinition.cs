/*
 * Describes one milling site sent between the bridge service and its clients: its identity,
 * sample, stage position, enabled flag, lamella status, plane spacing, and its lists of regions of
 * interest and fiducials. The constructor takes private copies of both lists, and later members
 * carry an explicit serialization order. Equality compares every field, including both lists
 * element by element, while the hash depends on the guid only.
 */
using Rendario.Applications.SAL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Plugin.Cryo.AutoTemBridge.Interfaces
{
    [DataContract]
    public class SiteDefinition
    {
        public SiteDefinition(Guid guid, String name, String sampleId, Position stagePosition, PositioningCoordinateSystem coordinateSystem, bool isEnabled, ELamellaStatus status, IList<RoiDefinition> rois, IList<FiducialDefinition> fiducials, double planeSpacing)
        {
            this.guid = guid;
            this.name = name;
            this.sampleId = sampleId;
            this.stagePosition = stagePosition;
            this.coordinateSystem = coordinateSystem;
            this.isEnabled = isEnabled;
            this.status = status;
            this.planeSpacing = planeSpacing;
            // ToList builds a new list, so later changes to the caller's collections don't reach
            // this site; a null rois or fiducials argument throws ArgumentNullException here.
            listOfFiducias = fiducials.ToList();
            listOfRois = rois.ToList();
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

        [DataMember] String sampleId;
        public String SampleId
        {
            get { return sampleId; }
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

        [DataMember] bool isEnabled;
        public bool IsEnabled
        {
            get { return isEnabled; }
        }

        /// <summary>
        /// Order = 2 places this member and the two lists after the unordered members in the
        /// serialized form.
        /// </summary>
        [DataMember(Order = 2)] double planeSpacing;
        public double PlaneSpacing
        {
            get { return planeSpacing; }
        }

        [DataMember] ELamellaStatus status;
        public ELamellaStatus Status
        {
            get { return status; }
        }

        [DataMember(Order = 2)] List<FiducialDefinition> listOfFiducias;
        public List<FiducialDefinition> ListOfFiducias
        {
            get { return listOfFiducias; }
        }

        [DataMember(Order = 2)] List<RoiDefinition> listOfRois;
        public List<RoiDefinition> ListOfRois
        {
            get { return listOfRois; }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            SiteDefinition siteDefinitionObj = obj as SiteDefinition;
            return Equals(siteDefinitionObj);
        }

        /// <summary>
        /// Two lists match when they are the same reference, including both being null, or when
        /// they hold equal elements in the same order, so [a, b] against [b, a] is unequal.
        /// Elements are compared through the Equals of RoiDefinition and FiducialDefinition.
        /// </summary>
        public bool Equals(SiteDefinition p)
        {
            // If parameter is null return false:
            if (p is null)
            {
                return false;
            }

            // Return true if the fields match:
            return (guid == p.guid) && (name == p.name) && (sampleId == p.sampleId) && (stagePosition == p.stagePosition) && (coordinateSystem == p.coordinateSystem) && (isEnabled == p.isEnabled) && (status == p.status) && (planeSpacing == p.planeSpacing)
                && (listOfRois == p.listOfRois || (listOfRois != null && p.listOfRois != null && listOfRois.SequenceEqual(p.listOfRois)))
                && (listOfFiducias == p.listOfFiducias || (listOfFiducias != null && p.listOfFiducias != null && listOfFiducias.SequenceEqual(p.listOfFiducias)));
        }

        /// <summary>
        /// The hash depends only on the guid, so a site's hash stays the same when its status,
        /// position or lists change.
        /// </summary>
        public override int GetHashCode()
        {
            return guid.GetHashCode();
        }
    }
}
