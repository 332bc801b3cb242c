using System.Diagnostics;
using Rendario.Applications.Common.Omp.Interface;

namespace TemApp.OneOmp.Extensions
{
    internal static class ActivityExtensions
    {
        /// <summary>
        /// For stage move activities.
        /// Sets an activity tag with the given stage axis mask as well as an activity tag with the given value for the
        /// "stage.move.relative" variable. (I.e. the information whether a relative move is requested.)
        /// </summary>
        public static void SetStageMoveTags(this Activity activity, bool isRelative, StageAxisMask movementMask)
        {
            // The null-conditional calls make this a no-op when no listener created the activity,
            // so callers can pass Activity.Current without checking it.
            activity?.SetTag("stage.move.relative", isRelative);
            activity?.SetTag("stage.axismask", movementMask);
        }

        /// <summary>
        /// For stage move activities.
        /// Sets an activity tag with the given stage axis mask as well as an activity tag with the given value for the
        /// "stage.speed" variable.
        /// </summary>
        public static void SetStageMoveTags(this Activity activity, StageAxisMask movementMask, double speed)
        {
            // Same tag name as the relative-move overload, so traces of both kinds of stage move
            // can be filtered by axis mask alike.
            activity?.SetTag("stage.axismask", movementMask);
            activity?.SetTag("stage.speed", speed);
        }
    }
}
