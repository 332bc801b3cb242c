/*
 * Describes one solid solution: its id, type-safe name, the mineral entries it contains, and flags
 * for spatial reduction, trace status and whether it starts enabled or disabled. ToString and
 * NameAsString both read the name's AsString, and ToString turns null into an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Rendario.Applications.SelveLix.BasicTypes.MineralDatabase
{
    /// <summary>
    /// This is the definition of a Solid Solution
    /// Encapsulates / hides what it means to be a solid solution from the underlying implementation
    /// </summary>
    public class SolidSolutionEntry : SolidSolutionName.ISource
    {
        public IReadOnlyList<MineralDatabaseEntry> ContainedMinerals { get; }


        public SolidSolutionEntry(Guid solidSolutionId, 
                                  SolidSolutionName name,
                                  List<MineralDatabaseEntry> mineralsInSolidSolution,
                                  bool spatialReductionMineral = false,
                                  bool isTrace = false,
                                  SolidSolutionDefaultState defaultState = SolidSolutionDefaultState.Enabled)
        {
            Id = solidSolutionId;

            NameTypeSafe = name;

            SpatialReductionMineral = spatialReductionMineral;

            IsTrace = isTrace;
            DefaultState = defaultState;
            // The list passed in is held as it is, not copied.
            ContainedMinerals = mineralsInSolidSolution;
        }

        public override string ToString()
        {
            return NameAsString ?? "";
        }

        public string NameAsString=> NameTypeSafe.AsString;

        public SolidSolutionName NameTypeSafe { get; private set; }
        public bool SpatialReductionMineral { get; set; }
        public bool IsTrace { get; set; }
        public SolidSolutionDefaultState DefaultState { get; set; }
        public Guid Id { get; private set; }

        /// <summary>
        /// Compares name text, the three flags and Id only; ContainedMinerals is ignored. Two
        /// entries with the same header but different minerals therefore count as the same. Throws
        /// NullReferenceException if other is null.
        /// </summary>
        public bool IsSame(SolidSolutionEntry other)
        {
            return NameAsString == other.NameAsString &&
                   SpatialReductionMineral == other.SpatialReductionMineral &&
                   IsTrace == other.IsTrace &&
                   DefaultState == other.DefaultState &&
                   Id == other.Id;

        }

        public enum SolidSolutionDefaultState
        {
            Enabled,
            Disabled
        }
    }
}
