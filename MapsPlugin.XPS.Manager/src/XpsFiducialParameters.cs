/*
 * Acquisition parameters for one XPS fiducial. The class declares no fields, so creating, copying
 * and merging all yield new instances with no state of their own.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Rendario.Applications.Perseus.Base.Types;
using Maps.Plugins;
using DataContractAttribute = System.Runtime.Serialization.DataContractAttribute;

namespace MapsPlugin.XPS.Manager
{
    [Serializable]
    [DataContract(IsReference = true)]
    public class XpsFiducialParameters
    {
        public XpsFiducialParameters()
        {

        }

        public void CopyFrom(XpsFiducialParameters other)
        {
        }

        public static XpsFiducialParameters CreateEmpty()
        {
            return new XpsFiducialParameters();
        }

        /// <summary>
        /// Follows the same new-instance-then-CopyFrom pattern that XpsHolderProvider and
        /// XpsHolderAlignService use to build parameter sets.
        /// </summary>
        public XpsFiducialParameters CreateCopy()
        {
            XpsFiducialParameters copy = CreateEmpty();
            copy.CopyFrom(this);
            return copy;
        }
    }
}
