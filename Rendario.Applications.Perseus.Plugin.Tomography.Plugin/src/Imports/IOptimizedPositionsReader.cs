/*
 * Declares loading optimized positions and looking up an optional optimized value for one
 * instrument mode.
 */
using System.Windows.Markup;
using Rendario.Applications.Perseus.Plugin.TEM.Manager.MicroscopeAbstraction;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Imports
{
	public interface IOptimizedPositionsReader
	{
		void LoadOptimizedPositions();
		double? GetOptimizedPositionForMode(InstrumentMode instrumentMode);
	}
}
