/*
 * XPS holder acquisition service that takes part in the host's holder workflow but does not
 * acquire images. OnStartHolderWork stores the holder definition and calibration and clears the
 * per-run calibration and changeset. PrepareFiducialAcquisition then merges the fiducial's
 * parameters, reading the changeset cleared at start. OnFinishHolderWork hands back the per-run
 * calibration field. All three share these fields, so one instance serves one holder run at a
 * time.
 */
using System;
using Rendario.Applications.Perseus.Base.Types;
using Maps.Plugins.Interfaces;

namespace MapsPlugin.XPS.Manager
{
    public class XpsHolderAlignService : IHolderAcquisition, IPluginDescriptor
    {
        /// <summary>
        /// PluginGuid comes from this descriptor, so the service reports whichever plugin it was
        /// created for.
        /// </summary>
        private readonly IPluginDescriptor pluginDescriptor;
        private readonly IServiceLocator serviceFactory;
        private XpsFiducialParameters fiducialParameters;
        private XpsFiducialParameters currentCalibratedFiducialParameters;
        /// <summary>
        /// Per-run changes laid over the calibrated parameters, reset to null at the start of every
        /// holder run.
        /// </summary>
        private XpsFiducialParameters calibratedFiducialParametersChangeset;
        private IHolderDefinition holderDefinition;
        private IHolderDefinition holderCalibration;
        /// <summary>
        /// The calibration result of the current run, reset in OnStartHolderWork and returned by
        /// OnFinishHolderWork.
        /// </summary>
        private IHolderDefinition newHolderCalibration;

        private string currentActivityDescription = "";
        public event EventHandler<EventArgs<string>> CurrentActivityChanged;

        public XpsHolderAlignService(IServiceLocator serviceFactory, IPluginDescriptor pluginDescriptor)
        {
            this.pluginDescriptor = pluginDescriptor;
            this.serviceFactory = serviceFactory;
        }

        public Guid PluginGuid
        {
            get { return pluginDescriptor.PluginGuid; }
        }

        public bool CanAlign
        {
            get { return false; }
        }

        public string CurrentActivityDescription
        {
            get { return currentActivityDescription; }
            set
            {
                // The event fires only on a real change and carries the new text.
                if (currentActivityDescription != value)
                {
                    currentActivityDescription = value;
                    if (CurrentActivityChanged != null)
                    {
                        CurrentActivityChanged(this,
                            new EventArgs<string>(currentActivityDescription));
                    }
                }
            }
        }


        public void OnStartHolderWork(IHolderInfo holderInfo, IHolderDefinition holderDefinition, IHolderDefinition holderCalibration, bool noStagePositioning, object lockKey)
        {
            this.holderDefinition = holderDefinition;
            this.holderCalibration = holderCalibration;

            // Resetting these keeps results of an earlier holder run out of the current one.
            this.newHolderCalibration = null;
            this.calibratedFiducialParametersChangeset = null;
        }

        public void PrepareFiducialAcquisition(IHolderInfo holderInfo, IFiducialInfo fiducial, Position? position, object definedAcquisitionParameters, object calibratedAcquisitionParameters, bool moveStage, bool setParameters, object lockKey)
        {
            // The merged result replaces fiducialParameters for each fiducial that is prepared.
            this.fiducialParameters = PrepareMicroscopeParameters(fiducial, definedAcquisitionParameters,
                calibratedAcquisitionParameters);
        }

        /// <summary>
        /// Always throws NotSupportedException; CanAlign reports false accordingly.
        /// </summary>
        public IFiducialAcquisitionInfo AcquireFiducialImage(IHolderInfo holderInfo, IFiducialInfo fiducial, object lockKey)
        {
            throw new NotSupportedException();
        }

        public IHolderDefinition OnFinishHolderWork(IHolderInfo holderInfo, object lockKey)
        {
            // Returns the per-run calibration that OnStartHolderWork reset to null.
            return this.newHolderCalibration;
        }

        public string GetPrepareDialogText(IHolderInfo holderInfo, IFiducialInfo fiducialInfo)
        {
            // Both dialog prompts are empty strings.
            return string.Empty;
        }

        public string GetFailedDialogText(IHolderInfo holderInfo, IFiducialInfo fiducialInfo)
        {
            return string.Empty;
        }


        /// <summary>
        /// Builds the parameters in layers, with each later CopyFrom applied over the earlier ones:
        /// the defined values first, then the calibrated values, then this run's changeset. An
        /// argument of any other type becomes null through the as casts. The calibrated set is also
        /// kept in currentCalibratedFiducialParameters.
        /// </summary>
        private XpsFiducialParameters PrepareMicroscopeParameters(IFiducialInfo fiducial, object definedParameters, object calibratedParameters)
        {
            XpsFiducialParameters parameters = new XpsFiducialParameters();
            parameters.CopyFrom(definedParameters as XpsFiducialParameters);
            this.currentCalibratedFiducialParameters = calibratedParameters as XpsFiducialParameters;
            parameters.CopyFrom(this.currentCalibratedFiducialParameters);
            parameters.CopyFrom(this.calibratedFiducialParametersChangeset);

            return parameters;
        }
    }
}
