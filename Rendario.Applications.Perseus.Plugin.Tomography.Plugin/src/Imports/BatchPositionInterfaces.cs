/*
 * Describes imported batch positions: a list with an identity key, where each position carries
 * stage coordinates, defocus, a status, an operating mode, a tilt axis angle, four template areas
 * plus any extra exposure areas, and low-dose and phase-plate flags.
 */
using Applications.SciencesAppsShared.Types;
using System.Collections.Generic;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Imports
{
	public interface IBatchPositionsList
	{
		/// <summary>
		/// The list holds the concrete BatchPositionParameters type, not the interface declared
		/// below.
		/// </summary>
		List<BatchPositionParameters> BatchPositions { get; set; }
		string IdentityKey { get; set; }
	}

	public interface IBatchPositionParameters
	{
		string Name { get; set; }
		string Comment { get; set; }
		double Defocus { get; set; }
		double StagePositionX { get; set; }
		double StagePositionY { get; set; }
		double StagePositionZ { get; set; }
		double StagePositionA { get; set; }

		BatchPositionStatus BatchPositionStatus { get; set; }

		OperatingMode OperatingMode { get; set; }
		double TiltAxisAngleInDegrees { get; set; }
		TemplateAreaParameters ExposureTemplateAreaParameters { get; set; }
		TemplateAreaParameters TrackingTemplateAreaParameters { get; set; }
		TemplateAreaParameters FocusTemplateAreaParameters { get; set; }
		TemplateAreaParameters ConditionTemplateAreaParameters { get; set; }
		List<ExposureTemplateAreaParameters> AdditionalExposureTemplateAreas { get; set; }
		bool LowDoseEnabled { get; set; }
		bool UsePhasePlate { get; set; }

		string OverviewImageName { get; set; }
	}

	public interface ITemplateAreaParameters
	{
		/// <summary>
		/// Area coordinates are nullable, so an area can exist without a position.
		/// </summary>
		double? PositionX { get; set; }
		double? PositionY { get; set; }
		TemplateAreaTypeCommon TemplateAreaType { get; set; }
	}

	public interface IExposureTemplateAreaParameters:ITemplateAreaParameters
	{
		/// <summary>
		/// Exposure areas add a name, a comment and an optional defocus to the common area fields,
		/// so they can be passed wherever ITemplateAreaParameters is taken.
		/// </summary>
		string Name {get;set;}	
		string Comment { get; set; }
		double? Defocus { get; set; }
	}
}
