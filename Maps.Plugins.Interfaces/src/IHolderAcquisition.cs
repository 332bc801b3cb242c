using System;
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Interfaces
{
    /// <summary>
    /// Drives holder alignment on the microscope. Work begins with OnStartHolderWork and ends with
    /// OnFinishHolderWork, and every call in between passes the same lockKey.
    /// </summary>
    public interface IHolderAcquisition: IPluginDescriptor
    {
        bool CanAlign { get; }

        /// <summary>
        /// Starts Microscope processing to reset the stage position
        /// </summary>
        /// <param name="holderInfo"></param>
        /// <param name="holderDefinition">The holderDefinition Information, to be used as an overwrite</param>
        /// <param name="holderCalibration"></param>
        /// <param name="noStagePositioning">If true, specify that the holder calibration will be done without home or loading</param>
        /// <param name="lockKey"></param>
        void OnStartHolderWork(IHolderInfo holderInfo, IHolderDefinition holderDefinition, IHolderDefinition holderCalibration, bool noStagePositioning, object lockKey);

        /// <summary>
        /// Ends work begun by OnStartHolderWork and returns the resulting holder definition.
        /// </summary>
        IHolderDefinition OnFinishHolderWork(IHolderInfo holderInfo, object lockKey);

        /// <summary>
        /// A null position leaves the position unspecified; moveStage and setParameters choose
        /// which preparation steps run.
        /// </summary>
        void PrepareFiducialAcquisition(IHolderInfo holderInfo, IFiducialInfo fiducial, Position? position, object definedAcquisitionParameters, object calibratedAcquisitionParameters, bool moveStage, bool setParameters, object lockKey);

        /// <summary>
        /// Gets a reference image of the fiducial
        /// </summary>
        /// <param name="holderInfo"></param>
        /// <param name="fiducial">The fiducial to acquire the image from</param>
        /// <param name="lockKey"></param>
        /// <returns>An image and associated microscope properties</returns>
        IFiducialAcquisitionInfo AcquireFiducialImage(IHolderInfo holderInfo, IFiducialInfo fiducial, object lockKey);

        /// <summary>
        /// Supplies the text shown to the user before a fiducial is acquired.
        /// </summary>
        string GetPrepareDialogText(IHolderInfo holderInfo, IFiducialInfo fiducialInfo);

        /// <summary>
        /// Supplies the text shown when acquiring a fiducial fails.
        /// </summary>
        string GetFailedDialogText(IHolderInfo holderInfo, IFiducialInfo fiducialInfo);

        string CurrentActivityDescription { get; }

        /// <summary>
        /// Raised when CurrentActivityDescription changes; the argument carries the new text.
        /// </summary>
        event EventHandler<EventArgs<string>> CurrentActivityChanged;
    }
}
