/*
 * Binds one segment of an IOM multi-segment STEM detector to StemDetectorSegmentBase. Name, gain
 * and offset are read straight from the segment. Setting gain or offset first calls
 * EnableWhenNeeded on the parent detector and only then writes the segment value. The segment, its
 * parent detector and the release flag are handed to the base.
 */
using TemApp.OneOmp.Base;

using IomAcquisitionStemRCW;
using TemApp.OneOmp.IOM4.Extensions;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Types;
using TemApp.OneOmp.Interfaces;
using IStemDetectorSegment = IomAcquisitionStemRCW.IStemDetectorSegment;
using IMultiSegmentStemDetector = IomAcquisitionStemRCW.IMultiSegmentStemDetector;

namespace TemApp.OneOmp.IOM4.MultiSegment
{
    public class StemDetectorSegment : StemDetectorSegmentBase<IStemDetectorSegment, IMultiSegmentStemDetector>
    {
        protected override string Name => IOMStemDetectorSegment.Name;

        protected override double Gain
        {
            // Reading gain does not call EnableWhenNeeded; only the setters do.
            get => IOMStemDetectorSegment.GetGain();
            set
            {
                // Runs before the segment write, so any enabling of the parent detector takes
                // place before the new gain is applied.
                IOMStemDetector.EnableWhenNeeded();
                IOMStemDetectorSegment.SetGain(value);
            }
        }

        protected override double Offset
        {
            get => IOMStemDetectorSegment.GetOffset();
            set
            {
                // Offset is written in the same order as gain: the parent detector first, then the
                // segment.
                IOMStemDetector.EnableWhenNeeded();
                IOMStemDetectorSegment.SetOffset(value);
            }
        }

        /// <summary>
        /// releaseSegment defaults to true and is passed on to the base unchanged.
        /// </summary>
        public StemDetectorSegment(IStemDetectorSegment iomStemDetectorSegment, IMultiSegmentStemDetector iomStemDetector, bool releaseSegment = true)
            : base(iomStemDetectorSegment, iomStemDetector, releaseSegment)
        {
        }
    }
}
