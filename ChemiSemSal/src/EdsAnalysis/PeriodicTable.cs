/*
 * Wraps a COM periodic table and picks each element's default line family. The table is built for
 * the given energy range, beam voltage and overvoltage, covering elements up to LastElement. The
 * line is chosen by a fallback chain, with a log entry at each step: the line flagged default,
 * else the lowest-energy basic line, else the lowest-energy line of any kind, else K. Dispose
 * releases the wrapped table.
 */
using ChemiSemSal.Services;
using Common.ComAdapters;
using System;
using System.Linq;
using BraroTec.Microanalysis.gen;

namespace ChemiSemSal.EdsAnalysis
{
    internal class PeriodicTable : IDisposable
    {
        public PeriodicTable(uint lowEnergy, uint highEnergy, uint beamVoltage, double overVolatge)
        {
            var table = MaComFactories.Instance.PeriodicTableFactory.Create(LastElement, lowEnergy, highEnergy, beamVoltage, overVolatge);

            _table = new ComAdapter<IPeriodicTable>(table);
        }

        public EdsLineFamily GetDefaultLine(int atomicNumber)
        {
            // Get all the lines for the specified element
            var element = _table.Call((table) => { return table.GetElement((byte)atomicNumber); });

            var lines = element.Lines;

            // Default line is the first found as default
            var defaultLine = lines.SingleOrDefault(line => line.IsDefault);

            if (defaultLine != null)
            {
                LoggingService.Debug("Element '" + element.Name + "'[" + element.Symbol + "] has default line '" + defaultLine.Name + "'.");
                return GetLineFamily(element, defaultLine);
            }

            // If default lines not found, get first K line
            var basicLines = lines.Where(line => line.IsBasic).ToArray();

            if (basicLines.Length != 0)
            {
                // The lowest energy wins. For example, basic lines at energies 8.0 and 1.0 pick
                // the one at 1.0.
                var defaultBasicLine = basicLines.OrderBy(l => l.Energy).First();

                LoggingService.Warning("There are no default lines for element '" + element.Name + "'[" + element.Symbol + "]. " +
                "The line '" + defaultBasicLine.Name + "' will be used.");

                return GetLineFamily(element, defaultBasicLine);
            }

            if (lines.Length != 0)
            {
                var firstLine = lines.OrderBy(l => l.Energy).First();

                LoggingService.Warning("There are no basic lines for element '" + element.Name + "'[" + element.Symbol + "]. " +
                    "The line '" + firstLine.Name + "' will be used.");

                return GetLineFamily(element, firstLine);
            }

            LoggingService.Error($"There are no lines for element '{element.Name}'[{element.Symbol}]. " +
                $"The line '{EdsLineFamily.ELF_K}' will be used.");

            // Only this path returns a family without calling GetLineFamily, so an element with no
            // lines never throws here.
            return EdsLineFamily.ELF_K;
        }

        public void Dispose()
        {
            _table.Dispose();
        }

        /// <summary>
        /// Maps a line to its family by the first letter of its name, so "Ka1" gives ELF_K and
        /// "Lb2" gives ELF_L. Any other first letter throws, which stops GetDefaultLine even when
        /// that line was flagged default.
        /// </summary>
        private static EdsLineFamily GetLineFamily(IPeriodicTableElement element, IPeriodicTableLine line)
        {
            if (line.Name.StartsWith("K"))
            {
                return EdsLineFamily.ELF_K;
            }

            if (line.Name.StartsWith("L"))
            {
                return EdsLineFamily.ELF_L;
            }

            if (line.Name.StartsWith("M"))
            {
                return EdsLineFamily.ELF_M;
            }

            throw new InvalidOperationException("Unknown line '" + line.Name + "' for element '" + element.Name + "'[" + element.Symbol + "].");
        }

        // Periodic table for all elements
        private const byte LastElement = 103;

        private readonly ComAdapter<IPeriodicTable> _table;
    }
}
