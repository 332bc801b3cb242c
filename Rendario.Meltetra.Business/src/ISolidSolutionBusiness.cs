/*
 * Manages solid solutions: it lists, creates, updates and deletes them, removes compositional
 * ranges inside one, and checks whether a solution name or range name already exists.
 */
using System.Collections.Generic;
using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace Rendario.Meltetra.Business
{
    public interface ISolidSolutionBusiness
    {
        List<SolidSolution> GetAll();

        SolidSolution CreateSolidSolution(SolidSolution solidSol, Palette palette);

        void DeleteSolidSolution(SolidSolution solidSolution);

        void DeleteCompositionalRangesInsideSolidSolution(SolidSolution solidSolution,
            bool deleteAllRange);

        void UpdateSolidSolution(SolidSolution solidSolution, Palette palette);

        bool NameExists(string solidSolutionName);

        bool CompositionalRangeNameExists(string compositionalRangeName);

        /// <summary>
        /// This overload builds the solid solution from a Dana variety name and its group category
        /// instead of from a prepared object and a palette.
        /// </summary>
        SolidSolution CreateSolidSolution(string danaVarietyName, Category danaGroupCategory);
    }
}
