/*
 * Holds grain segmentation settings in a form XmlSerializer can read and write. Plain double and
 * bool members are stored, and the strongly typed length and pixel-size values are computed from
 * them on each read. The advanced options live in a nested object created with defaults, so a file
 * that leaves them out still produces usable values.
 */
using System;
using System.Xml.Serialization;
using Rendario.Applications.SelveLix.Report.Types;

namespace ImageProcessing.SampleSegmentation
{
    [Serializable]
    public class GrainSegmentationSettings
    {
        /// <summary>
        /// The threshold is stored as a fraction of 255 in BackgroundThresholdAsRawValue. The
        /// getter truncates, so a raw value of 0.5 reads as 127.
        /// </summary>
        public short BackgroundThreshold
        {
            get { return (short) (BackgroundThresholdAsRawValue*255); }
            set { BackgroundThresholdAsRawValue = value / 255.0; }
        }

        public double BackgroundThresholdAsRawValue { get; set; }

        [XmlIgnore]
        public MicronsPerPixel BsePixelSize => StronglyTypedDouble<MicronsPerPixel>.Create(BsePixelSizeInMicrons);
        public double BsePixelSizeInMicrons { get; set; }
        
        public LengthMicrons MinimumGrainSize => StronglyTypedDouble<LengthMicrons>.Create(MinimumGrainSizeInMicrons);
        public double MinimumGrainSizeInMicrons { get; set; }


        public AdvancedGrainSegmentationSettings AdvancedSettings { get; set; } = AdvancedGrainSegmentationSettings.CreateDefaults();


        [Serializable]
        public class AdvancedGrainSegmentationSettings
        {
            public static AdvancedGrainSegmentationSettings CreateDefaults()
            {
                return new AdvancedGrainSegmentationSettings();
            }

            public LengthMicrons FallBackGridModePixelSize =>
                StronglyTypedDouble<LengthMicrons>.Create(FallBackGridModePixelSizeInMicrons);

            public double FallBackGridModePixelSizeInMicrons { get; set; } = 3.0;

            public double ImageIntensityScalePerAtomicNumberPerMicron { get;  set; } = 6.0;

            public bool ApplyMedianBlurToImageBeforeSegmentation { get;  set; } = true;

            public NonLocalMeansParameters NonLocalMeansParameters { get; set; } = new NonLocalMeansParameters
            {
                Enabled = false
            };

            public double KmeansAverageMicronsPerCluster { get; set; } = 1000.1;
            public int KmeansIterationAttempts { get; set; } = 2;

            
            public double MinimumGrainAreaUm2ForPixelOutlierRejection { get; set; } = 500.0;
            public double StandardDeviationsToReject { get;  set; } = 2.0;

            
            public bool UsePixelCoordinates { get; set; } = true;
        }


        [Serializable]
        public class NonLocalMeansParameters
        {
            /// <summary>
            /// These are public fields, not properties, and XmlSerializer still writes them. The
            /// field default Enabled = true is overridden to false by the initializer in
            /// AdvancedGrainSegmentationSettings.
            /// </summary>
            public bool Enabled = true;

            public float H = 15f;
            public int TemplateWindowSize = 7;
            public int SearchWindowSize = 21;
        }
    }
}
