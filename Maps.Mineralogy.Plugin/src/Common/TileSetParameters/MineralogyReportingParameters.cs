/*
 * Holds the descriptive values used for reporting: project, survey, sample, weights, size fraction
 * and replicate. Each value is a property that raises a change notice only when the new value
 * differs from the stored one. The class has no child parameter objects, so it keeps the base
 * class's empty attach step and empty type-to-name mapping. CopyFrom moves every value over from
 * another instance.
 */
using System;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;
using System.Runtime.Serialization;

namespace Maps.Mineralogy.Plugin.Common.TileSetParameters
{
    /// <summary>
    /// Class for holding reporting parameters.
    /// </summary>
    [DataContract(IsReference = true)]
    [Serializable]
    public class MineralogyReportingParameters : NoChildParameterSerializedMineralogyParameter, IMineralogyReportingParameters
    {
        [DataMember]
        private string projectName;
        [DataMember]
        private string surveyName;
        [DataMember]
        private string surveyDescription;
        [DataMember]
        private string sampleName;
        [DataMember]
        private string sampleDescription;
        /// <summary>
        /// The only field with a starting value other than null; a new instance begins with a
        /// sample weight of 100.
        /// </summary>
        [DataMember]
        private double sampleWeight = 100;
        [DataMember]
        private string sizeFraction;
        /// <summary>
        /// Nullable so that an unset value is kept apart from 0; in the setter's comparison, null
        /// against null counts as equal, and null against 0 counts as different.
        /// </summary>
        [DataMember]
        private double? sizeFractionWeightPercent;
        [DataMember]
        private string replicate;
        
        
        /// <summary>
        /// get project name
        /// </summary>
        public string ProjectName
        {
            get { return projectName; }
            set
            {
                // String inequality compares content, so assigning an equal string from another
                // instance raises nothing. Null and an empty string count as different and do
                // raise a notice.
                if (projectName != value)
                {
                    projectName= value;
                    OnPropertyChanged("ProjectName");
                }
            }
        }

        /// <summary>
        /// get survey name
        /// </summary>
        public string SurveyName
        {
            get { return surveyName; }
            set
            {
                if (surveyName!= value)
                {
                    surveyName= value;
                    OnPropertyChanged("SurveyName");
                }
            }
        }
        
        /// <summary>
        /// get survey description
        /// </summary>
        public string SurveyDescription
        {
            get { return surveyDescription; }
            set
            {
                if (surveyDescription != value)
                {
                    surveyDescription = value;
                    OnPropertyChanged("SurveyDescription");
                }
            }
        }

        public string SampleName
        {
            get { return sampleName; }
            set
            {
                if (sampleName != value)
                {
                    sampleName = value;
                    OnPropertyChanged("SampleName");
                }
            }
        }

        public string SampleDescription
        {
            get { return sampleDescription; }
            set
            {
                if (sampleDescription != value)
                {
                    sampleDescription = value;
                    OnPropertyChanged("SampleDescription");
                }
            }
        }

        public double SampleWeight
        {
            get { return sampleWeight; }
            set
            {
                // The comparison is exact. Because NaN is never equal to itself, assigning NaN
                // raises a notice every time, even when NaN is already stored.
                if (sampleWeight != value)
                {
                    sampleWeight = value;
                    OnPropertyChanged("SampleWeight");
                }
            }
        }

        public string SizeFraction
        {
            get { return sizeFraction; }
            set
            {
                if (sizeFraction != value)
                {
                    sizeFraction = value;
                    OnPropertyChanged("SizeFraction");
                }
            }
        }

        public double? SizeFractionWeightPercent
        {
            get { return sizeFractionWeightPercent; }
            set
            {
                // Lifted comparison on nullable doubles: going from 5.0 to null, or from null to
                // 0.0, raises a notice.
                if (sizeFractionWeightPercent != value)
                {
                    sizeFractionWeightPercent = value;
                    OnPropertyChanged("SizeFractionWeightPercent");
                }
            }
        }

        public string Replicate
        {
            get { return replicate; }
            set
            {
                if (replicate != value)
                {
                    replicate = value;
                    OnPropertyChanged("Replicate");
                }
            }
        }

        /// <summary>
        /// Values are assigned through the properties, so each changed value raises a change notice.
        /// </summary>
        public void CopyFrom(IMineralogyReportingParameters otherParameters)
        {
            // The setters run in this order, so any notices go out starting with ProjectName and
            // ending with Replicate.
            ProjectName = otherParameters.ProjectName;
            SurveyName = otherParameters.SurveyName;
            SurveyDescription = otherParameters.SurveyDescription;
            SampleName = otherParameters.SampleName;
            SampleDescription = otherParameters.SampleDescription;
            SampleWeight = otherParameters.SampleWeight;
            SizeFraction = otherParameters.SizeFraction;
            // A null source value is copied as well, which clears any percentage held here.
            SizeFractionWeightPercent = otherParameters.SizeFractionWeightPercent;
            Replicate = otherParameters.Replicate;
        }
    }
}
