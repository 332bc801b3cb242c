/*
 * Turns one saved EDS project into per-element image files. The project must hold exactly one
 * image carrying exactly one map analysis. Its grid spectra are quantified once for all requested
 * elements. Each element's float image is then written as a TIFF, converted to 8 or 16 bits and
 * resized to the requested scan resolution. The result maps each element to the file written for
 * it.
 */
using Maps.Common.OpenCV;
using Maps.Common.Services;
using Maps.LoggingService;
using PhenomWorld.Net.Edx;
using Rendario.Applications.Perseus.Base.Types;
using SystemInterface.IO;
using System;
using System.Collections.Generic;
using PhenomEdx = PhenomWorld.Net.Edx;

namespace Maps.Plugin.Phenom.Manager.Eds
{
	public class PhenomEdsTileData : IPhenomEdsTileData
	{
		private readonly IMixedLoggingService loggingService;

		private readonly EdxProject project;

		private readonly IOpenCV openCV;

		private readonly IPath pathWrap;

		public PhenomEdsTileData(PhenomEdx.EdxProject project, IOpenCV openCV, IPath pathWrap)
		{
			loggingService = MapsServices.GetService<IMixedLoggingService>();
			this.project = project;
			this.openCV = openCV;
			this.pathWrap = pathWrap;
		}

		// Assumptions
		// Source data is of type float
		// For each destination image, there is one source element
		public Dictionary<Element, string> CreateAndSaveElementImages(IList<Element> elements, string targetDirectory, ScanResolution resolution, bool is16Bit)
		{
			if (project.Images.Count != 1)
			{
				throw new InvalidOperationException("Eds project contains either 0 or more than 1 eds image in it. Maps is expected only 1!");
			}

			var image = project.Images[0];

			if (image.Analyses.Count != 1)
			{
				throw new InvalidOperationException("Eds project contains either no analysis or more than 1 analysis. Maps is expecting 1 analysis!");
			}

			if (!(image.Analyses[0] is MapAnalysis))
			{
				throw new InvalidOperationException("Eds project does not contain a map analysis! Maps is expecting a single map analysis!");
			}

			var map = image.Analyses[0] as MapAnalysis;

			// Only GridSpectrum feeds the quantification below; the other fields are filled but
			// not read in this method.
			EdsMapData mapData = new EdsMapData
			{
				GridSpectrum = map.Spectra,
				SumSpectrum = map.Spectrum,
				Region = map.Area,
				UniqueId = map.AnalysisOrderNr
			};

			var result = new Dictionary<Element, string>();

			using (var quant = new QuantMap(mapData.GridSpectrum))
			{
				loggingService.LogInfo(typeof(PhenomEdsTileData), $"Beginning Element Quantification");
				// Quantify runs once for the whole list, before any ForElement call.
				quant.Quantify(elements);

				foreach (var element in elements)
				{
					var elementImage = quant.ForElement(element);

					// The file name comes from the element's enum name. If an element is requested
					// twice, its file is written twice and result.Add then throws on the duplicate
					// key.
					var tiffFile = pathWrap.Combine(targetDirectory, $"{element}.tiff");

					if (is16Bit)
					{
						openCV.ConvertFloatImageTo16Bit(tiffFile, elementImage.Ptr, elementImage.Width, elementImage.Height);
					}
					else
					{
						openCV.ConvertFloatImageTo8Bit(tiffFile,elementImage.Ptr, elementImage.Width, elementImage.Height);
					}

					// The resize acts on the file just written, by path, so the output size is the
					// scan resolution rather than the map size.
					openCV.ResizeImage(tiffFile, new System.Drawing.Size(resolution.Width, resolution.Height));

					result.Add(element, tiffFile);
				}
			}
			Log.Info(this, "Ending Element Quantification");
			return result;
		}

		/// <summary>
		/// Returns the same project instance passed to the constructor.
		/// </summary>
		public EdxProject GetPhenomProjectObject()
		{
			return project;
		}
	}
}
