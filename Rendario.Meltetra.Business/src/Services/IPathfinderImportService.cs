using Rendario.Applications.SelveLix.BasicTypes.Models;
using System.Collections.Generic;

namespace Rendario.Meltetra.Business.Services
{
    public interface IPathfinderImportService
    {
        /// <summary>
        /// Imports the Mineral data from a Pathfinder mineral folder containing the information
        /// of a map acquisition.
        /// The path can be the "MAP.EDS" or "MAP.EDS.zip" directory.
        /// 
        /// IMPORTANT: This method imports .fzsa files in the "MAP.EDS" directory. As such,
        /// the Processing Mode must be set to "Image Analyzer" when processing with Pathfinder.
        /// </summary>
        /// <param name="folderPath">The path to the files</param>
        /// <returns>The list of imported mineral, which may be existing in the 
        /// <see cref="IMineralBusiness"/> or added new to it</returns>
        List<Mineral> ImportMapEdsFolder(string folderPath);
    }
}
