using System.Collections.Generic;
using Rendario.Meltetra.Business.Interfaces;
using Welteren.BasicTypes.Pathfinder;
using Welteren.Csv;
using NanominService.Core.Services.FileSystemService;
using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace Rendario.Meltetra.Business.Services
{
    /// <summary>
    ///Service for reading in a Pathfinder Project to mineral types
    /// </summary>
    public class PathfinderImportService : IPathfinderImportService
    {
        private readonly IMineralVarietyCreationService _mineralVarietyCreationService;
        /// <summary>
        /// Density and hardness are fixed at 1 for every imported phase, because project phases
        /// give neither value.
        /// </summary>
        private const int PathfinderDefaultDensity = 1;
        private const int PathfinderDefaultHardness = 1;
        /// <summary>
        /// The parser defaults to reading the native file system. OverridePathfinderParseService
        /// can swap it out, for example in tests.
        /// </summary>
        private IPathfinderParseService _parser =
            new PathfinderParseService(new NativeFileSystemService());

        public PathfinderImportService(IMineralVarietyCreationService mineralVarietyCreationService)
        {
            _mineralVarietyCreationService = mineralVarietyCreationService;
        }

        /// <inheritdoc />
        public void OverridePathfinderParseService(IPathfinderParseService parser)
        {
            _parser = parser;
        }

        /// <summary>
        /// Import the phases of a project as minerals with the project as the class/group/mineral name, the phase
        /// as the variety name. The phase chemistry will also be imported and set using the default chemistry convertor. 
        /// The density and hardness will be set to 1 as the default as these properties are not used in the converter type.
        /// </summary>
        private List<Mineral> ImportPhasesAsMinerals(Project project)
        {
            var minerals = new List<Mineral>();
            foreach (var phase in project.Phases)
            {
                //Convert the phase into a MineralVarietyDTO so it can be turned into a mineral
                var dto = new MineralVarietyDto()
                {
                    ClassName = project.Name,
                    GroupName = project.Name,
                    MineralName = project.Name,
                    VarietyName = phase.Name,
                    Chemistry = phase.Chemistry,
                    DensityProperty = PathfinderDefaultDensity,
                    HardnessProperty = PathfinderDefaultHardness
                };
                var mineral = _mineralVarietyCreationService.CreateMineralVariety(dto);
                // Phases for which the creation service returns null are dropped without any
                // error, so the list can be shorter than project.Phases.
                if (mineral != null)
                {
                    minerals.Add(mineral);
                }
            }

            return minerals;
        }

        ///<inheritdoc/>
        public List<Mineral> ImportMapEdsFolder(string folderPath)
        {
            Project project = _parser.ParseMapEdsFolder(folderPath);
            return ImportPhasesAsMinerals(project);
        }
        
    }
}
