using System.ComponentModel;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Properties;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Imports
{
	/// <summary>
	/// Template area kinds used in batch position data; the Description strings give the display
	/// names.
	/// </summary>
	public enum TemplateAreaTypeCommon
	{
		/// <summary>
		/// "Tracking";  
		/// </summary>
		[Description("Tracking Area")] T_TrackingArea,      
		/// <summary>
		/// Exopsure area
		/// </summary>
		[Description("Exposure Area")] T_ExposureArea,       
		/// <summary>
		/// Focus area
		/// </summary>
		[Description("Focus Area")] T_FocusArea,  
		                       
		/// <summary>
		/// Condition Area covers the area used for condition settings.
		/// </summary>
		[Description("Condition Area")] T_ConditionArea

	}
}
