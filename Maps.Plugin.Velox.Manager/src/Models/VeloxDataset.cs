/*
 * Holds one dataset's setup and acquisition status. This covers setup state with a user-facing
 * hint, whether setup and acquisition are allowed with their hint, acquisition parameters, a
 * progress reporter and results. Every property setter raises its own change event. Setting State
 * also rewrites SetupHint, and on Error clears CanSetup, so one state change can raise several
 * events. The copy constructor rebuilds a dataset from any IVeloxDataset, and Reset returns it to
 * the not-yet-set-up state.
 */
using System;
using System.Runtime.Serialization;
using Maps.LoggingService;
using Maps.Plugin.Velox.Manager.Interfaces;

namespace Maps.Plugin.Velox.Manager.Models
{
    /// <inheritdoc />
    [Serializable]
    [DataContract(IsReference = true)]
    public class VeloxDataset : IVeloxDataset
    {
        [DataMember] private VeloxSetupState state;

        [DataMember]
        private string setupHint = "";

        [DataMember]
        private bool canSetup;

        /// <inheritdoc />
        public event EventHandler CanSetupChanged;

        /// <inheritdoc />
        public event EventHandler SetupHintChanged;

        /// <inheritdoc />
        public event EventHandler AcquisitionParametersChanged;

        /// <inheritdoc />
        public event EventHandler StateChanged;

        /// <inheritdoc />
        public event EventHandler CanAcquireChanged;

        /// <inheritdoc />
        public event EventHandler CanAcquireHintChanged;

        /// <inheritdoc />
        public bool CanSetup
        {
            get { return canSetup; }
            set
            {
                canSetup = value;
                CanSetupChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <inheritdoc />
        public string SetupHint
        {
            get { return setupHint; }
            set
            {
                setupHint = value;
                SetupHintChanged?.Invoke( this, EventArgs.Empty );
            }
        }

        /// <summary>
        /// This field is not a data member, so acquisition parameters are neither serialized nor
        /// carried over by the copy constructor.
        /// </summary>
        private IVeloxAcquisitionParameters acquisitionParameters;

        /// <inheritdoc />
        public IVeloxAcquisitionParameters AcquisitionParameters
        {
            get { return acquisitionParameters; }
            set
            {
                acquisitionParameters = value;
                AcquisitionParametersChanged?.Invoke( this, EventArgs.Empty );
            }
        }

        [DataMember]
        private Guid id;

        /// <inheritdoc />
        public Guid Id => id;

        /// <summary>
        /// Data contract deserialization skips field initializers, and this field is not
        /// serialized, so it comes back null; the getter then supplies the default text.
        /// </summary>
        private string canAcquireHint = "";

        /// <inheritdoc />
        public VeloxSetupState State
        {
            get { return state; }
            set
            {
                state = value;

                // Logging runs on every assignment, including a repeat of the current value.
                Log.Info(this,$"Dataset {Id}: Setup state changed to {value}", "State");

                // Every VeloxSetupState value needs a case here. Otherwise the default branch
                // throws after the new state is already stored, and StateChanged is not raised.
                switch(State)
                {
                    case VeloxSetupState.NotRun:
                        SetupHint =
                            "This dataset has not been setup yet. Please press Setup to run setup on the dataset";
                        break;
                    case VeloxSetupState.Error:
                        SetupHint =
                            "Cannot run Setup. The dataset might be invalid or the connection could not be established. Please check dataset settings or connection and try again!";
                        // Error is the only case that touches CanSetup, and no case here sets it
                        // back to true.
                        CanSetup = false;
                        break;
                    case VeloxSetupState.Finished:
                        SetupHint = "Setup is finished";
                        break;
                    case VeloxSetupState.UserCancel:
                        SetupHint = "Setup is canceled";
                        break;
                    default:
                        throw new NotImplementedException($"No implementation to handle for state {State}.");
                }

                StateChanged?.Invoke( this, EventArgs.Empty );
            }
        }

        private bool canAcquire = false;
        /// <inheritdoc />
        public bool CanAcquire
        {
            get { return canAcquire; }
            set
            {
                canAcquire = value;
                CanAcquireChanged?.Invoke( this, EventArgs.Empty );
            }
        }

        /// <inheritdoc />
        public string CanAcquireHint
        {
            // A null hint, as left by Reset or deserialization, is replaced by the setup-required
            // text on first read and cached without raising an event.
            get { return canAcquireHint ?? (canAcquireHint = "Setup is required before acquiring"); }
            set
            {
                canAcquireHint = value;
                CanAcquireHintChanged?.Invoke( this, EventArgs.Empty );
            }
        }

        [DataMember]
        private VeloxAcquisitionReporter acquisitionReporter = new VeloxAcquisitionReporter();

        /// <inheritdoc />
        public IVeloxAcquisitionReporter AcquisitionReporter
        {
            get { return acquisitionReporter; }
        }
        [DataMember]
        private VeloxResults results = new VeloxResults();

        /// <inheritdoc />
        public IResults Results
        {
            get { return results; }
        }



        /// <inheritdoc />
        public VeloxDataset( Guid id )
        {
            this.id = id;
            // State is not assigned here, so it keeps the enum's default value and the creation
            // hint from Initialize stands.
            Initialize();
        }

        /// <inheritdoc />
        public VeloxDataset( IVeloxDataset dataset )
        {
            // Initialize runs first so the source's values then overwrite its defaults.
            Initialize();

            id = dataset.Id;
            CanAcquireHint = dataset.CanAcquireHint;
            CanSetup = dataset.CanSetup;
            SetupHint = dataset.SetupHint;
            // State is assigned after SetupHint, so the copied hint is replaced by the hint for
            // that state; a source state with no case throws here.
            State = dataset.State;

            // Results and reporter are new instances built from the source's rather than the
            // source's own objects.
            results = new VeloxResults( dataset.Results );
            acquisitionReporter = new VeloxAcquisitionReporter( dataset.AcquisitionReporter );

            // CanAcquire is never copied and is still false here, so this branch runs whenever the
            // source had CanSetup false. A dataset left in Error, for example, gets setup
            // re-enabled and its reporter forced back to Idle.
            if(!(CanSetup || CanAcquire))
            {
                CanSetup = true;
                acquisitionReporter.AcquisitionState = VeloxAcquisitionState.Idle;
            }
        }

        /// <inheritdoc />
        public void Reset()
        {
            CanAcquire = false;
            // Null makes the getter fall back to the setup-required text on its next read.
            CanAcquireHint = null;

            State = VeloxSetupState.NotRun;
            // CanAcquireChanged fires twice in total, once from the setter above and once here
            // after the state change.
            CanAcquireChanged?.Invoke( this, EventArgs.Empty );
        }

        private void Initialize()
        {
            CanSetup = true;
            SetupHint = "Dataset created successfully. Pressing Setup will setup the dataset";
            CanAcquireHint = "Setup is required before acquiring";
        }


        /// <inheritdoc />
        public void SetResults( VeloxResults veloxResults )
        {
            // Unlike the copy constructor, this keeps the given instance itself and raises no
            // event.
            results = veloxResults;
        }
    }
}
