/*
 * Carries the background threshold, pixel size and minimum particle size used when splitting
 * particles. It stores plain doubles for XML and exposes typed values and a minimum pixel count
 * derived from them.
 */
using System;
using ImageProcessing.ParticleProcessing;
using ImageProcessing.ParticleProcessing.MLA;
using Rendario.Applications.SelveLix.Report.Types;
using System.Xml.Serialization;

namespace ImageProcessing.SampleSegmentation
{
    [Serializable]
    public class ParticleSplitterSettings : IParticleSplitterSettings
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to build this type.
        /// </summary>
        public ParticleSplitterSettings()
        {

        }

        /// <summary>
        /// Unpacks the typed values into the stored doubles that are serialized.
        /// </summary>
        public ParticleSplitterSettings(short backgroundThreshold, MicronsPerPixel bsePixelSize,
            LengthMicrons minimumParticleSize)
        {
            BackgroundThreshold = backgroundThreshold;
            BsePixelSizeInMicrons = bsePixelSize.Value;
            MinimumParticleSizeInMicrons = minimumParticleSize.Value;
        }

        public short BackgroundThreshold
        {
            get { return (short) (BackgroundThresholdAsRawValue*255); }
            set { BackgroundThresholdAsRawValue = value / 255.0; }
        }

        public double BackgroundThresholdAsRawValue { get; set; }

        [XmlIgnore]
        public MicronsPerPixel BsePixelSize => StronglyTypedDouble<MicronsPerPixel>.Create(BsePixelSizeInMicrons);
        public double BsePixelSizeInMicrons { get;  set; }

        [XmlIgnore]
        public LengthMicrons MinimumParticleSize => StronglyTypedDouble<LengthMicrons>.Create(MinimumParticleSizeInMicrons);
        public double MinimumParticleSizeInMicrons { get;  set; }

        [XmlIgnore]
        public int MinimumParticleSizeInPixels => Math.Max(1, (int)(MinimumParticleSize/BsePixelSize));

        public MlaSplitterSettings MlaSplitSettings { get; set; } = MlaSplitterSettings.CreateDefaults();
    }
}
