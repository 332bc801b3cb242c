/*
 * Declares conversions in both directions between a Maps position and a tomography stage position,
 * each depending on the preset type, instrument mode and current beam shift, and a way to
 * recompute an aligned point for a visible layer.
 */
using Rendario.Applications.Perseus.Base.Types;
using Rendario.Applications.Perseus.Plugin.TEM.Manager;
using Rendario.SharedObjects;
using Maps.Plugins.Interfaces;
using System.Windows;
using Rendario.Applications.Perseus.Plugin.TEM.Manager.MicroscopeAbstraction;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin
{
	public interface IMapsTomographyPositionConverter
	{
		StagePosition ConvertMapsPositionToTomographyPosition(Position targetPosition, PresetType presetType, InstrumentMode instrumentMode, Point currentBeamShift);
		Position ConvertTomographyPositionToMapsPosition(StagePosition stagePosition, PresetType presetType, InstrumentMode instrumentMode, Point currentBeamShift);
		/// <summary>
		/// The nullable result lets an implementation report that it has no aligned point.
		/// </summary>
		Point? RecalculateAlignedPositionForLayer(IVisibleLayer layerParams);
	}
}
