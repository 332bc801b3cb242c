/*
 * Groups grain sum spectra, each paired with its file name, by mineral name so that several
 * threads can add them and later read them back per mineral. The ConcurrentDictionary creates one
 * linked list for a mineral the first time that mineral is seen. Each append then locks that list.
 * Readers get the stored list itself, or an empty array when the mineral has never been added.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using Rendario.Applications.SelveLix.BasicTypes.Models.Spectrum;

namespace Rendario.Applications.SelveLix.BasicTypes.GrainChemistryExport
{
    public sealed class GrainSumSpectra
    {
        public void AddSpectrum(string filename, EmsSpectrum spectrum, string mineralName)
        {
            var spectrumEntry = new GrainSpectrum
            {
                Filename = filename,
                GrainSumSpectrum = spectrum
            };

            var sumSpectraForMineral =
                _sumSpectraByMineralName.GetOrAdd(mineralName, name => new LinkedList<GrainSpectrum>());
            // GetOrAdd only makes the dictionary access thread-safe, and LinkedList is not
            // thread-safe, so concurrent appends to the same mineral must be serialised on the
            // list instance.
            lock (sumSpectraForMineral)
            {
                sumSpectraForMineral.AddLast(spectrumEntry);
            }
        }

        public ICollection<string> MineralNames => _sumSpectraByMineralName.Keys;

        public ICollection<GrainSpectrum> GetAllSumSpectraFor(string mineralName)
        {
            // An unknown mineral name yields an empty array, not null, so callers can enumerate
            // the result without checking it.
            return _sumSpectraByMineralName.TryGetValue(mineralName, out var sumSpectra)
                ? sumSpectra
                : new GrainSpectrum[0];
        }

        public sealed class GrainSpectrum
        {
            public string Filename;
            public EmsSpectrum GrainSumSpectrum;
        }

        private readonly ConcurrentDictionary<string, LinkedList<GrainSpectrum>> _sumSpectraByMineralName =
            new ConcurrentDictionary<string, LinkedList<GrainSpectrum>>();
    }
}
