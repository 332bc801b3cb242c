/*
 * Defines one fiducial: its name and Guid, a reference image, a guidance image, opaque plugin
 * parameters and whether the user is prompted.
 */
using System;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Interfaces
{
    public interface IFiducialDefition
    {
        string Name { get; }

        Guid FiducialGuid { get; }

        IFiducialReferenceImage ReferenceImage { get; }

        IFiducialGuidanceImage GuidanceImage { get; }

        /// <summary>
        /// Nullable, so a fiducial may require no particular stage angle.
        /// </summary>
        Angle? RequiredStageAngle { get; }

        object FiducialParameters { get; }

        bool PromptForUser { get; }
    }
}
