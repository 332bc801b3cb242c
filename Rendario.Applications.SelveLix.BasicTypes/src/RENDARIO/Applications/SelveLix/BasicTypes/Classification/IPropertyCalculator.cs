using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Report.Types;
using System.Collections.Generic;
using System.Drawing;

namespace Rendario.Applications.SelveLix.BasicTypes.Classification
{
    /// <summary>
    /// Converts pixel measures into microns and fills in the properties of particles and grains.
    /// </summary>
    public interface IPropertyCalculator
    {
        /// <summary>
        /// Converts a pixel-count area into square microns using the pixel size.
        /// </summary>
        AreaMicronsSquared CalculateAreaInMicronsSquared(double areaPixelCount);
        LengthMicrons CalculateLengthInMicrons(double linearPixelCount);
        
        /// <summary>
        /// The pixel count includes internal porosity, so the area covers the pores as well.
        /// </summary>
        void Calculate(Particle particle, long particlePixelCountIncludingInternalPorosity, double particleGreensCount);
        /// <summary>
        /// Fills in the grain-level data for every grain of the particle.
        /// </summary>
        void CalculateGrainData(
            Particle particle,
            List<Grain> grains
            );

        /// <summary>
        /// Calculate the additional grain properties.  
        /// </summary>
        /// <param name="grain"></param>
        /// <param name="pixelCount"></param>
        /// <param name="greensCount"></param>
        /// <param name="perimeters">If a grain has internal porosity, this list can have multiple perimeters</param>
        /// <param name="isLongAcquision"></param>
        /// <param name="weight">The grain weight in grams (null if we cannot calculate this since we are missign the grain density)</param>
        void Calculate(Grain grain, long pixelCount, double greensCount, List<Point[]> perimeters, bool isLongAcquision, WeightGrams weight, out Point[] denseGrainPerimeter);
    }
}
