/*
 * Describes a camera as a detector with feature flags, each paired with an object for that
 * feature. It also reports state and insertion state, raising an event for each change, and offers
 * calls to insert, retract, check and use acquisition parameters. The signatures allow this flow:
 * take GetDefaultAcqParams, adjust the result, pass it to VerifySetup or ReviseParameters, and
 * then pass it to AcquireImage for a RawImageResult.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Rendario.Applications.Common.Omp.Interface.HelperClasses;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Applications.Common.Omp.Interface.SampleLoading;
using Rendario.Applications.Common.Omp.Interface.Types;
using Rendario.Applications.Common.Omp.Interface.VibrationManagement;
using Rendario.Applications.Common.Types;
using Rendario.Imaging;
using Rendario.SharedObjects;
using Rendario.Common.gen;
using TemApp.Core.Utilities.Interfaces;
using Rendario.Types;
using System.Threading.Tasks;
using TemApp.Core.Utilities.Tasks;

namespace Rendario.Applications.Common.Omp.Interface
{
    public interface ICameraDetector : IDetector
    {
        /// <summary>
        /// The three events wrap, in EventArgs&lt;T&gt;, values of the same types as
        /// AcquisitionState, InsertionState and State.
        /// </summary>
        event EventHandler<EventArgs<CameraAcquisitionState>> AcquisitionStateChanged;
        event EventHandler<EventArgs<DetectorInsertionState>> InsertionStateChanged;
        event EventHandler<EventArgs<CameraState>> StateChanged;
        bool SupportsShutterControl { get; }
        /// <summary>
        /// The flags from here down to SupportsAsyncAcquisition each come paired with a property
        /// for that feature. The contract does not say what the property holds when its flag is
        /// false, so callers can check the flag first.
        /// </summary>
        bool SupportsContinuousAcquisition { get; }
        IContinuousAcquisition ContinuousAcquisition { get; }
        bool SupportsCounting { get; }
        ICounting Counting { get; }
        bool SupportsPreview { get; }
        IPreview Preview { get; }
        bool SupportsFractionation { get; }
        IFractionating Fractionating { get; }
        bool SupportsOffloading { get; }
        IOffloading Offloading { get; }
        bool SupportsAsyncAcquisition { get; }
        IAsyncAcquisition AsyncAcquisition { get; }
        bool SupportsCompression { get; }
        CameraLocation Location { get; }
        ICameraProperties Properties { get; }
        DetectorInsertionState InsertionState { get; }
        double InsertionDelay { get; }
        CameraState State { get; }
        string NotOperationalReason { get; }
        CameraAcquisitionState AcquisitionState { get; }
        bool IsAlignIntegratedImageSupported { get; }
        ICameraAcqParams GetDefaultAcqParams();
        SetupVerResult VerifySetup(ICameraAcqParams acqParams);
        void Insert();
        void Retract();
        void ReviseParameters(ICameraAcqParams acqParameters);
        RawImageResult AcquireImage(ICameraAcqParams acqParams);
    }
}
