using System.Linq;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.SharedObjects;

namespace Rendario.Applications.Common.Services
{
    /// <summary>
    /// Reads the microscope's current settings through the instrument of OmpFactory.
    /// </summary>
    public class MicroscopeService
    {
        /// <summary>
        /// The TEM acquisition of the inserted camera (else the first camera), or null without cameras.
        /// </summary>
        public Acquisition GetCurrentTemAcquisition()
        {
            var cameras = OmpFactory.Instrument.Detectors.Cameras;
            ICameraDetector camera = cameras.FirstOrDefault(c => c.InsertionState == DetectorInsertionState.Inserted) ?? cameras.FirstOrDefault();
            return camera?.GetDefaultAcqParams().ToSharedAcquisition();
        }
    }
}
