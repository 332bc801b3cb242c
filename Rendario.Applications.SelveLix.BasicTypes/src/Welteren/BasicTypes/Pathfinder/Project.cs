/*
 * Plain data with public fields: a named project holding phases, each listing its chemistry as
 * atomic number and percentage pairs.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Welteren.BasicTypes.Pathfinder
{
    public class Project 
    {
        public string Name;

        public List<Phase> Phases = new List<Phase>();
    }

    public class Phase
    {
        public string Name;
        public List<(int atomicNumber, float percentage)> Chemistry = new List<(int atomicNumber, float percentage)> { };
    }
}
