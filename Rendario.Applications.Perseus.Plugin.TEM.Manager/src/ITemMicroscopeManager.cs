using System.Collections.Generic;
using System.Windows;
using Maps.Plugins.Interfaces;
using Rendario.Applications.Perseus.Plugin.TEM.Manager.MicroscopeAbstraction;

namespace Rendario.Applications.Perseus.Plugin.TEM.Manager
{
    /// <summary>
    /// The host's TEM microscope manager; the host hands it out only where a TEM is present.
    /// </summary>
    public interface ITemMicroscopeManager : IMicroscopeManager
    {
        /// <summary>
        /// The instrument mode, optics and field of view the microscope is in now.
        /// </summary>
        FovContext GetCurrentFovContext();

        /// <summary>
        /// The beam shift in metres (X, Y) that the microscope applies in the given context.
        /// </summary>
        Point GetBeamShift(FovContext fovContext);

        /// <summary>
        /// The stored alignment correction of the given field of view context, Empty when none.
        /// </summary>
        AlignmentCorrection GetAlignmentCorrection(FovContext fovContext);

        IMicroscope GetInnerMicroscopeImplementation();

        List<InstrumentMode> GetSupportedModes();
    }
}
