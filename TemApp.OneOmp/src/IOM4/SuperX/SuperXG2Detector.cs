using Rendario.Applications.Common.Omp.Interface;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;

namespace TemApp.OneOmp.IOM4.SuperX
{
    /// <summary>
    /// STA implementation of the ISuperXDetector interface.
    /// 
    /// The STA targets the G2.
    /// </summary>
    public class SuperXG2Detector : SuperXDetector<IomAcquisitionEdxRCW.ISuperXG2Detector>
    {
        /// <summary>
        /// SuperXDetector ctor
        /// </summary>
        /// <param name="disposeStack">The Dispose Stack to add the ISelectedArea instance to so it may be released when owning object is disposed.</param>
        /// <param name="platformAccess">The platform access.</param>
        /// <param name="instrument">The instrument.</param>
        /// <param name="iomSuperXDetector">The IOM Detector</param>
        public SuperXG2Detector(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, IomAcquisitionEdxRCW.ISuperXG2Detector iomSuperXDetector)
            : base(disposeStack, platformAccess, instrument, iomSuperXDetector)
        {
        }

        /// <summary>
        /// Gets the type of the SuperX.
        /// </summary>
        protected override SuperXType SuperXType
        {
            // Identifies this detector as G2 so callers can use G2-only features such as the
            // gun-lens protector events.
            get { return SuperXType.G2; }
        }

    }    
}
