/*
 * Pairs a SEM configuration with its minerals, each mapped to one reference spectrum, as
 * LoadMineralsForConfiguration returns them.
 */
using System.Collections.Generic;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace Rendario.Applications.SelveLix.Database
{
	public interface ISpectraForConfiguration
	{
		IReadOnlyDictionary<Mineral, MineralReferenceSpectrum> MineralWithSpectra { get; }
		ISemConfiguration Configuration { get; }
	}
}
