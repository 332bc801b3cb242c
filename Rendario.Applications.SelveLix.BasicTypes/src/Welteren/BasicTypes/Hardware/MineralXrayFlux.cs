/*
 * Holds a fixed reference table of total X-ray flux per nA for four materials at beam voltages of
 * 15, 20 and 25 kV. Each entry is an immutable MineralFlux holding name, voltage and flux value.
 * The list is built once during static initialization and exposed as read-only; its entries can
 * only be created inside this assembly because the MineralFlux constructor is internal.
 */
using System.Collections.Generic;
using Rendario.Applications.SelveLix.Report.Types;
using Welteren.Utils.Common.QSUtils;

namespace Welteren.BasicTypes.Hardware
{
    public sealed class MineralFlux
    {
        public string Name { get; }
        public VoltageKv BeamVoltage { get; }
        public double TotalFluxPerNa { get; }

        internal MineralFlux(string name, VoltageKv beamVoltage, double fluxPerNa)
        {
            this.Name = name;
            this.BeamVoltage = beamVoltage;
            this.TotalFluxPerNa = fluxPerNa;
        }
    }
    
    public static class MineralXrayFlux
    {
        /// <summary>
        /// Voltages are wrapped in the strongly typed VoltageKv so entries carry kV explicitly
        /// rather than as bare doubles.
        /// </summary>
        private static readonly VoltageKv kv15 = StronglyTypedDouble<VoltageKv>.Create(15);
        private static readonly VoltageKv kv20 = StronglyTypedDouble<VoltageKv>.Create(20);
        private static readonly VoltageKv kv25 = StronglyTypedDouble<VoltageKv>.Create(25);

        /// <summary>
        /// Two names come from the periodic-table lookup by atomic number, the other two are plain
        /// mineral names.
        /// </summary>
        private static string Au = QSPeriodicTable.GetElement(79).Symbol;
        private static string Cpy = "Chalcopyrite";
        private static string Cu = QSPeriodicTable.GetElement(29).Symbol;
        private static string SiO2 = "Quartz";

        // define from xray spectrum output for a target duration of 1 second
        // these values are the counts per second, using (time/quantVal^2) 
        // sum flux at all energies

        public static IReadOnlyList<MineralFlux> Reference { get; } = BuildReferenceList();

        /// <summary>
        /// Static fields initialize in text order, so the name and voltage fields above are set
        /// before Reference calls this; moving Reference above them would hand it nulls.
        /// </summary>
        private static IReadOnlyList<MineralFlux> BuildReferenceList()
        {
            return new List<MineralFlux>
            {
                new MineralFlux (Au, kv15, 69158.65),
                new MineralFlux (Cpy, kv15, 45246.735),
                new MineralFlux (Cu, kv15, 54893.65),
                new MineralFlux (SiO2, kv15, 41498.94),

                new MineralFlux (Au, kv20, 95221.9845),
                new MineralFlux (Cpy, kv20, 62260.4645),
                new MineralFlux (Cu, kv20, 72783.11405),
                new MineralFlux (SiO2, kv20, 50857.64415),

                new MineralFlux (Au, kv25, 118544.0492),
                new MineralFlux (Cpy, kv25, 77876.1368),
                new MineralFlux (Cu, kv25, 91228.9123),
                new MineralFlux (SiO2, kv25, 56999.7386)
            };
        }
    }
}
