using System.ComponentModel;
using Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Properties;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Manager
{
		/// <summary>
		/// Names for template areas in the manager layer; Description strings give display names
		/// and member order matches TemplateAreaTypeCommon.
		/// </summary>
		public enum TemplateAreaType
		{
            /// <summary>
            /// "Tracking";  
            /// </summary>
			[Description("Tracking Area")] TrackingArea,      
            /// <summary>
            /// Exopsure area
            /// </summary>
			[Description("Exposure Area")] ExposureArea,       
            /// <summary>
            /// Focus area
            /// </summary>
			[Description("Focus Area")] FocusArea,  
            /// <summary>
            /// Condition area
            /// </summary>                         
			[Description("Condition Area")] ConditionArea

		}
}
