namespace CydaNex
{
    ///<summary>Instrument</summary>
    public static partial class Instrument
    {
        /// <summary>ExtendedControl node</summary>
        public static partial class ExtendedControl
        {
            ///<summary>ElectronBeam</summary>
            public static partial class ElectronBeam
            {
                ///<summary>UpperOctupole</summary>
                public static partial class UpperOctupole
                {
                    /// <summary>BeamDeflectionAC node</summary>
                    public static partial class BeamDeflectionAC
                    {
                        /// <summary>Y node</summary>
                        public static class Y
                        {
                            /// <summary>
                            /// Each AsString repeats the chain of enclosing class names joined by
                            /// dots, so moving or renaming a nested class also means editing this
                            /// literal, or the two stop matching. This node is the first path in
                            /// this file whose enclosing classes carry no AsString of their own.
                            /// </summary>
                            public const string AsString = "Instrument.ExtendedControl.ElectronBeam.UpperOctupole.BeamDeflectionAC.Y";
                            /// <summary>
                            /// This static ToString hides the inherited object.ToString. A call
                            /// such as Y.ToString() on the type name binds here and returns the
                            /// path, which lets callers write either Y.AsString or Y.ToString().
                            /// </summary>
                            public static string ToString() { return AsString; }
                        }
                    }
                    /// <summary>BeamDeflectionDC node</summary>
                    public static class BeamDeflectionDC
                    {
                        /// <summary>
                        /// AsString is a const, so the compiler copies its value into every calling
                        /// assembly. Changing the text only takes effect in callers after they are
                        /// rebuilt. The ToString method below is an ordinary call and returns the
                        /// text compiled into this assembly.
                        /// </summary>
                        public const string AsString = "Instrument.ExtendedControl.ElectronBeam.UpperOctupole.BeamDeflectionDC";
                        public static string ToString() { return AsString; }
                        /// <summary>Prescaler node</summary>
                        public static class Prescaler
                        {
                            /// <summary>
                            /// The child path is the parent path plus ".Prescaler". Code that
                            /// builds child paths by appending to the parent's AsString has to
                            /// produce exactly this text.
                            /// </summary>
                            public const string AsString = "Instrument.ExtendedControl.ElectronBeam.UpperOctupole.BeamDeflectionDC.Prescaler";
                            public static string ToString() { return AsString; }
                        }
                        /// <summary>X node</summary>
                        public static class X
                        {
                            /// <summary>
                            /// BeamDeflectionDC has X, Y and Prescaler children, while
                            /// BeamDeflectionAC above defines only Y here. Because BeamDeflectionAC
                            /// is declared partial, other declarations of that class can add more
                            /// members.
                            /// </summary>
                            public const string AsString = "Instrument.ExtendedControl.ElectronBeam.UpperOctupole.BeamDeflectionDC.X";
                            public static string ToString() { return AsString; }
                        }
                        /// <summary>Y node</summary>
                        public static class Y
                        {
                            /// <summary>
                            /// This Y has the same class name as the Y under BeamDeflectionAC. Only
                            /// the enclosing class tells the two apart, so a using-alias or a bare
                            /// Y in calling code can bind to the wrong one.
                            /// </summary>
                            public const string AsString = "Instrument.ExtendedControl.ElectronBeam.UpperOctupole.BeamDeflectionDC.Y";
                            public static string ToString() { return AsString; }
                        }
                    }
                    ///<summary>True if microscope is connected to HawkTools Isolation Mode</summary> 
                    public static class InIsolationMode
                    {
                        /// <summary>
                        /// InIsolationMode appears under several nodes with the same leaf name.
                        /// Each copy holds its own full path, so reading one tells nothing about
                        /// the others.
                        /// </summary>
                        public const string AsString = "Instrument.ExtendedControl.ElectronBeam.UpperOctupole.InIsolationMode";
                        public static string ToString() { return AsString; }
                    }
                    /// <summary>StigmatorDC node</summary>
                    public static class StigmatorDC
                    {
                        /// <summary>
                        /// StigmatorDC repeats the Prescaler, X and Y layout of BeamDeflectionDC.
                        /// Only the middle segment of the path differs.
                        /// </summary>
                        public const string AsString = "Instrument.ExtendedControl.ElectronBeam.UpperOctupole.StigmatorDC";
                        public static string ToString() { return AsString; }
                        /// <summary>Prescaler node</summary>
                        public static class Prescaler
                        {
                            public const string AsString = "Instrument.ExtendedControl.ElectronBeam.UpperOctupole.StigmatorDC.Prescaler";
                            public static string ToString() { return AsString; }
                        }
                        /// <summary>X node</summary>
                        public static class X
                        {
                            public const string AsString = "Instrument.ExtendedControl.ElectronBeam.UpperOctupole.StigmatorDC.X";
                            public static string ToString() { return AsString; }
                        }
                        /// <summary>Y node</summary>
                        public static class Y
                        {
                            public const string AsString = "Instrument.ExtendedControl.ElectronBeam.UpperOctupole.StigmatorDC.Y";
                            public static string ToString() { return AsString; }
                        }
                    }
                }
                /// <summary>PostSlitDeflector node</summary>
                public static class PostSlitDeflector
                {
                    /// <summary>
                    /// PostSlitDeflector is one level below ElectronBeam, not below UpperOctupole,
                    /// and its path has one segment fewer to match.
                    /// </summary>
                    public const string AsString = "Instrument.ExtendedControl.ElectronBeam.PostSlitDeflector";
                    public static string ToString() { return AsString; }
                    /// <summary>True if microscope is connected to HawkTools Isolation Mode</summary>
                    public static class InIsolationMode
                    {
                        /// <summary>
                        /// This path ends in the same leaf as UpperOctupole.InIsolationMode but
                        /// belongs to a separate node.
                        /// </summary>
                        public const string AsString = "Instrument.ExtendedControl.ElectronBeam.PostSlitDeflector.InIsolationMode";
                        public static string ToString() { return AsString; }
                    }
                    /// <summary>X node</summary>
                    public static class X
                    {
                        /// <summary>
                        /// Only an X child is defined for this deflector.
                        /// </summary>
                        public const string AsString = "Instrument.ExtendedControl.ElectronBeam.PostSlitDeflector.X";
                        public static string ToString() { return AsString; }
                    }
                }
            }
            /// <summary>
            /// Positioning and its child have no summary. The path text is the only description in
            /// this file.
            /// </summary>
            public static class Positioning
            {
                /// <summary>
                /// The parent path ends without a trailing dot. Children add ".Name", for example
                /// "Instrument.ExtendedControl.Positioning" plus ".ExtendedPositioningControl".
                /// </summary>
                public const string AsString = "Instrument.ExtendedControl.Positioning";
                public static string ToString() { return AsString; }
                public static class ExtendedPositioningControl
                {
                    /// <summary>
                    /// The child repeats the parent's path text rather than referring to the
                    /// parent's const. If the parent literal changes, this one has to change with
                    /// it.
                    /// </summary>
                    public const string AsString = "Instrument.ExtendedControl.Positioning.ExtendedPositioningControl";
                    public static string ToString() { return AsString; }
                }
            }
            ///<summary>SpecimenCurrent</summary>
            public static class SpecimenCurrent
            {
                /// <summary>
                /// SpecimenCurrent sits directly under ExtendedControl. Its Value child is
                /// documented in pA and its StageBias sibling in V, so the unit depends on which
                /// Value node is read.
                /// </summary>
                public const string AsString = "Instrument.ExtendedControl.SpecimenCurrent";
                public static string ToString() { return AsString; }
                ///<summary>Value (pA) of the specimen current (high-precision readout available in TEM mode)</summary>
                public static class Value
                {
                    /// <summary>
                    /// The summary gives the unit as pA. A value read from this path is taken to be
                    /// in picoamperes.
                    /// </summary>
                    public const string AsString = "Instrument.ExtendedControl.SpecimenCurrent.Value";
                    public static string ToString() { return AsString; }
                }
                ///<summary>True if microscope is connected to HawkTools Isolation Mode</summary> 
                public static class InIsolationMode
                {
                    /// <summary>
                    /// This is the same leaf name as the other InIsolationMode nodes, under a
                    /// different parent.
                    /// </summary>
                    public const string AsString = "Instrument.ExtendedControl.SpecimenCurrent.InIsolationMode";
                    public static string ToString() { return AsString; }
                }
            }
            ///<summary>StageBias</summary>
            public static class StageBias
            {
                /// <summary>
                /// StageBias carries its own Value and InIsolationMode children, alongside those of
                /// SpecimenCurrent.
                /// </summary>
                public const string AsString = "Instrument.ExtendedControl.StageBias";
                public static string ToString() { return AsString; }
                ///<summary>True if microscope is connected to HawkTools Isolation Mode</summary> 
                public static class InIsolationMode
                {
                    /// <summary>
                    /// This is an isolation flag specific to stage bias.
                    /// </summary>
                    public const string AsString = "Instrument.ExtendedControl.StageBias.InIsolationMode";
                    public static string ToString() { return AsString; }
                }
                ///<summary>Value (V) of the biased specimen</summary>
                public static class Value
                {
                    /// <summary>
                    /// The summary gives the unit as V, unlike the pA Value under SpecimenCurrent.
                    /// </summary>
                    public const string AsString = "Instrument.ExtendedControl.StageBias.Value";
                    public static string ToString() { return AsString; }
                }
            }
            /// <summary>
            /// PlatformStatus groups two status flags, each paired with a Hint node holding the
            /// text that explains the flag.
            /// </summary>
            public static class PlatformStatus
            {
                /// <summary>
                /// The flag nodes point to their Hint siblings for meaning, so each flag and its
                /// Hint belong together when the tree is edited.
                /// </summary>
                public const string AsString = "Instrument.ExtendedControl.PlatformStatus";
                public static string ToString() { return AsString; }
                ///<summary>See ReadyForProcessingHint</summary>
                public static class ReadyForProcessing
                {
                    /// <summary>
                    /// The meaning of this flag is given by the ReadyForProcessingHint node, not
                    /// here.
                    /// </summary>
                    public const string AsString = "Instrument.ExtendedControl.PlatformStatus.ReadyForProcessing";
                    public static string ToString() { return AsString; }
                }
                ///<summary>Explains under which condition(s) the microscope is consider being in the Productive Performance Mode</summary>
                public static class ReadyForProcessingHint
                {
                    /// <summary>
                    /// This is the text companion to ReadyForProcessing.
                    /// </summary>
                    public const string AsString = "Instrument.ExtendedControl.PlatformStatus.ReadyForProcessingHint";
                    public static string ToString() { return AsString; }
                }
                ///<summary>See ReadyForHighPerformanceHint</summary>
                public static class ReadyForHighPerformance
                {
                    /// <summary>
                    /// The meaning of this flag is given by the ReadyForHighPerformanceHint node.
                    /// </summary>
                    public const string AsString = "Instrument.ExtendedControl.PlatformStatus.ReadyForHighPerformance";
                    public static string ToString() { return AsString; }
                }
                ///<summary>Describes under which condition(s) the microscope is considered being in the High Performance Mode</summary>
                public static class ReadyForHighPerformanceHint
                {
                    /// <summary>
                    /// This is the text companion to ReadyForHighPerformance.
                    /// </summary>
                    public const string AsString = "Instrument.ExtendedControl.PlatformStatus.ReadyForHighPerformanceHint";
                    public static string ToString() { return AsString; }
                }
            }
        }
        ///<summary>Specimen Exchange  node</summary>
        public static class SpecimenExchange
        {
            /// <summary>
            /// SpecimenExchange is a direct child of Instrument, not of ExtendedControl, so its
            /// paths start with "Instrument.SpecimenExchange".
            /// </summary>
            public const string AsString = "Instrument.SpecimenExchange";
            public static string ToString() { return AsString; }
            /// <summary> Read Only Flag:
            ///  TRUE - Specimen exchange is in progress, 
            ///  FALSE - Specimen exchange is not in progress
            /// </summary>
            public static class IsSampleExchanging
            {
                /// <summary>
                /// The summary describes this node as read-only. Its path is meant for reading the
                /// exchange state, not for setting it.
                /// </summary>
                public const string AsString = "Instrument.SpecimenExchange.IsSampleExchanging";
                public static string ToString() { return AsString; }
            }
            /// <summary>Samples list node</summary>
            public static class Samples
            {
                /// <summary>
                /// Samples here is a different path from the Holder.Samples node further down, even
                /// though the class names match.
                /// </summary>
                public const string AsString = "Instrument.SpecimenExchange.Samples";
                public static string ToString() { return AsString; }
            }
            ///<summary>Sample node</summary>
            public static class Sample
            {
                /// <summary>
                /// Sample (singular) and Samples (plural) are sibling nodes with different paths.
                /// </summary>
                public const string AsString = "Instrument.SpecimenExchange.Sample";
                public static string ToString() { return AsString; }
                ///<summary>Last sample exchange time.</summary>
                public static class LastExchangeTime
                {
                    /// <summary>
                    /// This node is the last exchange time of the sample node.
                    /// </summary>
                    public const string AsString = "Instrument.SpecimenExchange.Sample.LastExchangeTime";
                    public static string ToString() { return AsString; }
                }
                ///<summary>Is *Magnetic*? FALSE - specimen exchange NOT allowed with objective lens ON; TRUE - specimen exchange is allowed with objective lens ON which should be followed by Optical Correction</summary>
                /// <remarks>
                /// In the switchblock's datastore node VACUUM/MAGNETIC_SPECIMEN_CONTROL (HW), experiment parameter "!MagnSpcmn", can be used
                /// to enable/show the objective lens control indicator on the Sample Changer UI.
                /// </remarks>
                public static class IsMagnetic
                {
                    /// <summary>
                    /// The remarks name a value held outside this tree. This path only addresses
                    /// the flag.
                    /// </summary>
                    public const string AsString = "Instrument.SpecimenExchange.Sample.IsMagnetic";
                    public static string ToString() { return AsString; }
                    ///<summary>Hint text explaining parameter usage and limitations</summary>
                    public static class Hint
                    {
                        /// <summary>
                        /// The hint path is the flag path plus ".Hint".
                        /// </summary>
                        public const string AsString = "Instrument.SpecimenExchange.Sample.IsMagnetic.Hint";
                        public static string ToString() { return AsString; }
                    }
                }
            }
            /// <summary>Devices used for the specimen exchange node</summary>
            public static class ExchangeDevices
            {
                /// <summary>
                /// ExchangeDevices groups the loadlock, nanoprober loadlock, EFEM and grid loader
                /// nodes.
                /// </summary>
                public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices";
                public static string ToString() { return AsString; }
                /// <summary>
                ///  NanoProber loadlock is used to pre-pump and engage the NanoProber loadlock for NanoProber system load.
                /// </summary>
                public static class NanoproberLoadlock
                {
                    /// <summary>
                    /// The two children below form a pair: PrepareForAccess before direct hardware
                    /// access and RecoverAfterAccess afterwards, as their summaries state.
                    /// </summary>
                    public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.NanoproberLoadlock";
                    public static string ToString() { return AsString; }
                    /// <summary>
                    /// This operation prepares NanoProber hardware for direct access to loadlock.
                    /// (Retract Arm1 and Arm2, pre-pump NanoProber loadlock, engage loadlock)
                    ///  Is called as a pre-processing step within HawkTools Extended Commands feature that allows direct access from
                    ///  operating system to the hardware of the microscope (using the Remote Control API) when it is isolated from NanoCommander application.
                    /// </summary>
                    public static class PrepareForAccess
                    {
                        /// <summary>
                        /// According to its summary, this is the pre-processing step of an access
                        /// sequence. It is matched by RecoverAfterAccess.
                        /// </summary>
                        public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.NanoproberLoadlock.PrepareForAccess";
                        public static string ToString() { return AsString; }
                    }
                    /// <summary>
                    /// Recover NanoProber before normal control from NanoCommander is resumed.
                    /// (bake out NanoProber loadlock, aggregate pressure data into CMF, stabilize LHe helium bubbling - if available)
                    /// Is called as a post-processing step within HawkTools Extended Commands feature that allows direct access from
                    /// operating system to the hardware of the microscope (using the Remote Control API) when it is isolated from NanoCommander application. 
                    /// </summary>
                    public static class RecoverAfterAccess
                    {
                        /// <summary>
                        /// According to its summary, this is the post-processing step, run after
                        /// access and before normal control resumes.
                        /// </summary>
                        public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.NanoproberLoadlock.RecoverAfterAccess";
                        public static string ToString() { return AsString; }
                    }
                }
                /// <summary>loadlock exchange chamber used for the specimen exchange node</summary>
                public static class LoadlockExchangeDevice
                {
                    /// <summary>
                    /// LoadlockExchangeDevice is the largest subtree. Its paths all begin with
                    /// "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice".
                    /// </summary>
                    public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice";
                    public static string ToString() { return AsString; }
                    ///<summary>Holder of the specimens node</summary>
                    public static class Holder
                    {
                        /// <summary>
                        /// Holder groups the identification and selection nodes of the holder in
                        /// the loadlock.
                        /// </summary>
                        public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.Holder";
                        public static string ToString() { return AsString; }
                        /// <summary>
                        /// This node has no summary. The path text is its only description.
                        /// </summary>
                        public static class RunSampleSelectActions
                        {
                            /// <summary>
                            /// The path is the Holder path plus ".RunSampleSelectActions".
                            /// </summary>
                            public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.Holder.RunSampleSelectActions";
                            public static string ToString() { return AsString; }
                        }
                        /// <summary>
                        /// HolderID, HolderUserName and SpecimenTypeID have no summaries.
                        /// </summary>
                        public static class HolderID
                        {
                            /// <summary>
                            /// This node carries the holder ID.
                            /// </summary>
                            public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.Holder.HolderID";
                            public static string ToString() { return AsString; }
                        }
                        public static class HolderUserName
                        {
                            /// <summary>
                            /// This node carries the holder user name.
                            /// </summary>
                            public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.Holder.HolderUserName";
                            public static string ToString() { return AsString; }
                        }
                        public static class SpecimenTypeID
                        {
                            /// <summary>
                            /// This node carries the specimen type ID.
                            /// </summary>
                            public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.Holder.SpecimenTypeID";
                            public static string ToString() { return AsString; }
                        }
                        /// <summary>
                        /// Supported samples matrix.
                        /// </summary> 
                        public static class Samples
                        {
                            /// <summary>
                            /// This path differs from Instrument.SpecimenExchange.Samples even
                            /// though the class name is the same.
                            /// </summary>
                            public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.Holder.Samples";
                            public static string ToString() { return AsString; }
                        }
                        /// <summary>
                        /// Selected postload actions array.
                        /// </summary>
                        public static class SelectedPostLoadActions
                        {
                            /// <summary>
                            /// The summary describes this node as an array of selected actions.
                            /// </summary>
                            public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.Holder.SelectedPostLoadActions";
                            public static string ToString() { return AsString; }
                        }
                        /// <summary>
                        /// Holder database id.
                        /// </summary>
                        public static class SampleTracking
                        {
                            /// <summary>
                            /// The summary for this class says "Holder database id", while the path
                            /// ends in SampleTracking. Only the path text is what gets addressed.
                            /// </summary>
                            public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.Holder.SampleTracking";
                            public static string ToString() { return AsString; }
                        }
                        ///<summary>Holder Shape node</summary>
                        public static class SpecimenShape
                        {
                            /// <summary>
                            /// SpecimenShape follows the same pattern as HolderOnArm and
                            /// HolderOnStage: a state node with an AvailableStates child.
                            /// </summary>
                            public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.Holder.SpecimenShape";
                            public static string ToString() { return AsString; }
                            /// <summary>
                            /// Available shapes.
                            /// </summary>
                            public static class AvailableStates
                            {
                                /// <summary>
                                /// The AvailableStates child lists the allowed values for its
                                /// parent node.
                                /// </summary>
                                public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.Holder.SpecimenShape.AvailableStates";
                                public static string ToString() { return AsString; }
                            }
                        }
                    }
                    /// <summary>script node to monitor the progress of the NF-300 carrier during the exchange</summary>
                    public static class CarrierProgress
                    {
                        /// <summary>
                        /// The summary describes this as a script node for monitoring carrier
                        /// progress.
                        /// </summary>
                        public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.CarrierProgress";
                        public static string ToString() { return AsString; }
                    }
                    /// <summary>See "help" on LoadLock "Load" flexible script block</summary>
                    public static class Load
                    {
                        /// <summary>
                        /// Load and Unload each have a StartableHint child with the same leaf name.
                        /// Only the parent segment tells them apart.
                        /// </summary>
                        public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.Load";
                        public static string ToString() { return AsString; }
                        /// <summary>
                        /// See Startable parameter.
                        /// </summary>
                        public static class StartableHint
                        {
                            /// <summary>
                            /// This hint belongs to Load.
                            /// </summary>
                            public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.Load.StartableHint";
                            public static string ToString() { return AsString; }
                        }
                    }
                    /// <summary>See "help" on LoadLock "Unload" flexible script block</summary>
                    public static class Unload
                    {
                        /// <summary>
                        /// This node mirrors Load for the unload direction.
                        /// </summary>
                        public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.Unload";
                        public static string ToString() { return AsString; }
                        /// <summary>
                        /// See Startable parameter.
                        /// </summary>
                        public static class StartableHint
                        {
                            /// <summary>
                            /// This hint belongs to Unload.
                            /// </summary>
                            public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.Unload.StartableHint";
                            public static string ToString() { return AsString; }
                        }
                    }
                    /// <summary>The Recovery script node</summary>
                    public static class Recovery
                    {
                        /// <summary>
                        /// Recovery groups several arm, holder and vacuum recovery actions. Each
                        /// child summary states the position or load the action covers.
                        /// </summary>
                        public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.Recovery";
                        public static string ToString() { return AsString; }
                        /// <summary>
                        /// Recovers its arm on its initial position in loadlock, if sample is on it.
                        /// </summary>
                        public static class RecoverArm
                        {
                            /// <summary>
                            /// The summary says this applies when a sample is on the arm.
                            /// </summary>
                            public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.Recovery.RecoverArm";
                            public static string ToString() { return AsString; }
                        }
                        /// <summary>
                        /// Recovers its arm from the handoff position to its initial position in loadlock, if sample is on it.
                        /// </summary>
                        public static class Recover2ndToArmAtLL
                        {
                            /// <summary>
                            /// This one covers the handoff position with a sample on the arm, where
                            /// Recover4thToArmAtLL covers a holder.
                            /// </summary>
                            public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.Recovery.Recover2ndToArmAtLL";
                            public static string ToString() { return AsString; }
                        }
                        /// <summary>
                        /// Recovers its arm from the handoff position to its initial position in loadlock, if holder is on it.
                        /// </summary>
                        public static class Recover4thToArmAtLL
                        {
                            /// <summary>
                            /// This one covers the handoff position with a holder on the arm.
                            /// </summary>
                            public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.Recovery.Recover4thToArmAtLL";
                            public static string ToString() { return AsString; }
                        }
                        /// <summary>
                        /// Retracts its arm to start position(popped out position - part of loadlock). 
                        /// </summary>
                        public static class RecoverArmToLL
                        {
                            /// <summary>
                            /// The summary says this retracts the arm to its start position.
                            /// </summary>
                            public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.Recovery.RecoverArmToLL";
                            public static string ToString() { return AsString; }
                        }
                        /// <summary>
                        /// Recovers its arm from the handoff position to initial position at LL when sample holder in the robot gripper. 
                        /// </summary>
                        public static class RecoverHandoffToArmAtLL
                        {
                            /// <summary>
                            /// This one covers the handoff position with the sample holder in the
                            /// robot gripper.
                            /// </summary>
                            public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.Recovery.RecoverHandoffToArmAtLL";
                            public static string ToString() { return AsString; }
                        }
                        /// <summary>
                        /// Runs the recover actions for the Holder and for the Sample.
                        /// </summary>
                        public static class RecoverSampleAndHolder
                        {
                            /// <summary>
                            /// The summary says this runs the recovery for both the holder and the
                            /// sample.
                            /// </summary>
                            public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.Recovery.RecoverSampleAndHolder";
                            public static string ToString() { return AsString; }
                        }
                        /// <summary>
                        /// When the loadlock needs to vent to atmosphere, this action 
                        /// closes the pump valve TMP1, opens the pump valve RP2, opens the vent valve, 
                        /// waits for the system to vent.
                        /// </summary>
                        public static class RecoverVacuum
                        {
                            /// <summary>
                            /// The summary lists a fixed valve sequence for venting the loadlock.
                            /// This node only addresses that action.
                            /// </summary>
                            public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.Recovery.RecoverVacuum";
                            public static string ToString() { return AsString; }
                        }
                    }
                    /// <summary>Contextual message for current LoadLock status</summary>
                    public static class LoadlockHint
                    {
                        /// <summary>
                        /// This node holds status text for the loadlock.
                        /// </summary>
                        public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.LoadlockHint";
                        public static string ToString() { return AsString; }
                    }
                    /// <summary>User value of the operating mode</summary>
                    public static class AutomatedMode
                    {
                        /// <summary>
                        /// This node holds the user value of the operating mode.
                        /// </summary>
                        public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.AutomatedMode";
                        public static string ToString() { return AsString; }
                    }
                    /// <summary>FALSE: Normal FIB operation allowed (Imaging, Ion Polishing); TRUE:  FIB Gases closed and stage X,Y,Z re-positioned for Specimen Exchange</summary>
                    public static class FIBStateFixedDuringExchange
                    {
                        /// <summary>
                        /// The summary gives the meaning of each value: FALSE allows normal FIB
                        /// operation, and TRUE means FIB gases are closed and the stage is
                        /// repositioned.
                        /// </summary>
                        public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.FIBStateFixedDuringExchange";
                        public static string ToString() { return AsString; }
                    }
                    /// <summary>InternalExchange node - specimen exchange on the stage</summary>
                    public static class InternalExchange
                    {
                        /// <summary>
                        /// InternalExchange covers exchange on the stage, and ExternalExchange
                        /// covers exchange in the loadlock.
                        /// </summary>
                        public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.InternalExchange";
                        public static string ToString() { return AsString; }
                        /// <summary>Initialize parameter</summary>
                        public static class Initialize
                        {
                            /// <summary>
                            /// Initialize has two children here, Hint and StartableHint. Under
                            /// ExternalExchange it has only StartableHint.
                            /// </summary>
                            public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.InternalExchange.Initialize";
                            public static string ToString() { return AsString; }
                            /// <summary>
                            /// Hint on initializing internal exchange
                            /// </summary>
                            public static class Hint
                            {
                                /// <summary>
                                /// This is the Hint child of InternalExchange.Initialize.
                                /// </summary>
                                public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.InternalExchange.Initialize.Hint";
                                public static string ToString() { return AsString; }
                            }
                            /// <summary>
                            /// Startable when "Initialize" command (identical to pressing Initialize Button in the UI for Internal Exchange) can be started.
                            /// </summary>
                            public static class StartableHint
                            {
                                /// <summary>
                                /// The same leaf name exists under ExternalExchange.Initialize with
                                /// a different path.
                                /// </summary>
                                public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.InternalExchange.Initialize.StartableHint";
                                public static string ToString() { return AsString; }
                            }
                        }
                        /// <summary>Hint on internal exchange status</summary>
                        public static class ExchangeHint
                        {
                            /// <summary>
                            /// This node holds status text for the internal exchange.
                            /// </summary>
                            public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.InternalExchange.ExchangeHint";
                            public static string ToString() { return AsString; }
                        }
                        /// <summary>Shows, if in "Prepare For Transfer Load", user finished preparations for wafer load.</summary>
                        public static class PreparedForLoadTransfer
                        {
                            /// <summary>
                            /// The Prepared* flags pair with the PrepareForTransfer* hint nodes
                            /// below. Their names differ in word order, so check spelling when
                            /// looking them up.
                            /// </summary>
                            public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.InternalExchange.PreparedForLoadTransfer";
                            public static string ToString() { return AsString; }
                        }
                        /// <summary>Shows, if in "Prepare For Transfer Unload", user finished preparations for wafer unload.</summary>
                        public static class PreparedForUnloadTransfer
                        {
                            /// <summary>
                            /// This is the unload counterpart of PreparedForLoadTransfer.
                            /// </summary>
                            public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.InternalExchange.PreparedForUnloadTransfer";
                            public static string ToString() { return AsString; }
                        }
                        /// <summary>
                        /// Hint for "PreparedForLoadTransfer"
                        /// </summary>
                        public static class PrepareForTransferLoad
                        {
                            /// <summary>
                            /// According to its summary, this is the hint for
                            /// PreparedForLoadTransfer, despite the similar name.
                            /// </summary>
                            public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.InternalExchange.PrepareForTransferLoad";
                            public static string ToString() { return AsString; }
                        }
                        /// <summary>
                        /// Hint for "PreparedForUnloadTransfer"
                        /// </summary>
                        public static class PrepareForTransferUnload
                        {
                            /// <summary>
                            /// According to its summary, this is the hint for
                            /// PreparedForUnloadTransfer.
                            /// </summary>
                            public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.InternalExchange.PrepareForTransferUnload";
                            public static string ToString() { return AsString; }
                        }
                        /// <summary>Shows, if user confirmed wafer has been load at statge.</summary>
                        public static class TransferCompleteLoad
                        {
                            /// <summary>
                            /// This node is the load confirmation flag.
                            /// </summary>
                            public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.InternalExchange.TransferCompleteLoad";
                            public static string ToString() { return AsString; }
                        }
                        /// <summary>Shows, if user confirmed wafer has been unload at statge.</summary>
                        public static class TransferCompleteUnload
                        {
                            /// <summary>
                            /// This node is the unload confirmation flag.
                            /// </summary>
                            public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.InternalExchange.TransferCompleteUnload";
                            public static string ToString() { return AsString; }
                        }
                        /// <summary>
                        /// Camera Position 1
                        /// </summary>
                        public static class MoveToCameraPos1
                        {
                            /// <summary>
                            /// The three camera position nodes differ only in their trailing digit.
                            /// </summary>
                            public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.InternalExchange.MoveToCameraPos1";
                            public static string ToString() { return AsString; }
                        }
                        /// <summary>
                        /// Camera Position 2
                        /// </summary>
                        public static class MoveToCameraPos2
                        {
                            public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.InternalExchange.MoveToCameraPos2";
                            public static string ToString() { return AsString; }
                        }
                        /// <summary>
                        /// Camera Position 3
                        /// </summary>
                        public static class MoveToCameraPos3
                        {
                            public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.InternalExchange.MoveToCameraPos3";
                            public static string ToString() { return AsString; }
                        }
                    }
                    /// <summary>ExternalExchange node - specimen exchange in LL</summary>
                    public static class ExternalExchange
                    {
                        /// <summary>
                        /// ExternalExchange holds the load candidate, initialize, holder-state and
                        /// exchange-state nodes.
                        /// </summary>
                        public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.ExternalExchange";
                        public static string ToString() { return AsString; }
                        ///<summary>LoadCandidate node</summary>
                        public static class LoadCandidate
                        {
                            /// <summary>
                            /// LoadCandidate groups the properties of the holder offered for
                            /// loading.
                            /// </summary>
                            public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.ExternalExchange.LoadCandidate";
                            public static string ToString() { return AsString; }
                            /// <summary>
                            /// Identification number of the load candidate
                            /// </summary>
                            public static class LoadCandidateID
                            {
                                /// <summary>
                                /// This node carries the identification number of the load
                                /// candidate.
                                /// </summary>
                                public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.ExternalExchange.LoadCandidate.LoadCandidateID";
                                public static string ToString() { return AsString; }
                            }
                            /// <summary>
                            /// is Holder ID Valid?
                            /// </summary>
                            public static class IsHolderIDValid
                            {
                                /// <summary>
                                /// This node is a validity flag for the holder ID.
                                /// </summary>
                                public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.ExternalExchange.LoadCandidate.IsHolderIDValid";
                                public static string ToString() { return AsString; }
                            }
                            /// <summary>
                            /// Name for load candidate
                            /// </summary>
                            public static class LoadCandidateName
                            {
                                public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.ExternalExchange.LoadCandidate.LoadCandidateName";
                                public static string ToString() { return AsString; }
                            }
                            /// <summary>
                            /// is Multiple Wafer Holder?
                            /// </summary>
                            public static class CanHoldWafer
                            {
                                /// <summary>
                                /// The class name says CanHoldWafer while the summary asks about a
                                /// multiple wafer holder. The path follows the class name.
                                /// </summary>
                                public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.ExternalExchange.LoadCandidate.CanHoldWafer";
                                public static string ToString() { return AsString; }
                            }
                            /// <summary>
                            /// can Flip Samples
                            /// </summary>
                            public static class CanFlipSamples
                            {
                                public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.ExternalExchange.LoadCandidate.CanFlipSamples";
                                public static string ToString() { return AsString; }
                            }
                            /// <summary>
                            /// Wafer Capacity
                            /// </summary>
                            public static class WaferCapacity
                            {
                                /// <summary>
                                /// This node carries the wafer capacity of the candidate.
                                /// </summary>
                                public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.ExternalExchange.LoadCandidate.WaferCapacity";
                                public static string ToString() { return AsString; }
                            }
                            /// <summary>
                            /// Default Sample
                            /// </summary>
                            public static class DefaultSample
                            {
                                public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.ExternalExchange.LoadCandidate.DefaultSample";
                                public static string ToString() { return AsString; }
                            }
                            /// <summary>
                            /// ValidateIDAtLoadLock
                            /// </summary>
                            public static class ValidateIDAtLoadLock
                            {
                                /// <summary>
                                /// ValidateIDAtLoadLock has a hint child whose name begins with
                                /// ValidID, not ValidateID.
                                /// </summary>
                                public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.ExternalExchange.LoadCandidate.ValidateIDAtLoadLock";
                                public static string ToString() { return AsString; }
                                /// <summary>
                                /// This class has no summary. The path text is its only
                                /// description.
                                /// </summary>
                                public static class ValidIDAtLoadLockHint
                                {
                                    /// <summary>
                                    /// The path is the parent path plus ".ValidIDAtLoadLockHint".
                                    /// </summary>
                                    public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.ExternalExchange.LoadCandidate.ValidateIDAtLoadLock.ValidIDAtLoadLockHint";
                                    public static string ToString() { return AsString; }
                                }
                            }
                        }
                        /// <summary>Initialize parameter</summary>
                        public static class Initialize
                        {
                            /// <summary>
                            /// ExternalExchange.Initialize has only a StartableHint child.
                            /// </summary>
                            public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.ExternalExchange.Initialize";
                            public static string ToString() { return AsString; }
                            /// <summary>
                            /// Startable when "Initialize" command (identical to pressing Initialize Button in the UI for External Exchange) can be started.
                            /// </summary>
                            public static class StartableHint
                            {
                                /// <summary>
                                /// This path differs from InternalExchange.Initialize.StartableHint
                                /// only in the Internal or External segment.
                                /// </summary>
                                public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.ExternalExchange.Initialize.StartableHint";
                                public static string ToString() { return AsString; }
                            }
                        }
                        /// <summary>Specifies the [State] of the HolderOnArm</summary>
                        public static class HolderOnArm
                        {
                            /// <summary>
                            /// The allowed values for this node are listed under its
                            /// AvailableStates child.
                            /// </summary>
                            public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.ExternalExchange.HolderOnArm";
                            public static string ToString() { return AsString; }
                            /// <summary>
                            /// Set of states supported by robot for holder on robot;
                            /// Only "unloaded" and "holder" are available.
                            /// </summary>
                            public static class AvailableStates
                            {
                                /// <summary>
                                /// The summary limits holder-on-arm states to "unloaded" and
                                /// "holder".
                                /// </summary>
                                public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.ExternalExchange.HolderOnArm.AvailableStates";
                                public static string ToString() { return AsString; }
                            }
                        }
                        /// <summary>Specifies the [State] of the HolderOnStage</summary>
                        public static class HolderOnStage
                        {
                            /// <summary>
                            /// The allowed values for this node are listed under its
                            /// AvailableStates child.
                            /// </summary>
                            public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.ExternalExchange.HolderOnStage";
                            public static string ToString() { return AsString; }
                            /// <summary>
                            /// Set of states supported by robot for holder on stage;
                            /// Only unloaded. holder and "sample" are available.
                            /// </summary>
                            public static class AvailableStates
                            {
                                /// <summary>
                                /// The summary limits holder-on-stage states to unloaded, holder
                                /// and sample.
                                /// </summary>
                                public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.ExternalExchange.HolderOnStage.AvailableStates";
                                public static string ToString() { return AsString; }
                            }
                        }
                        /// <summary>Specifies the [State] of the exchange</summary>
                        public static class ExchangeState
                        {
                            /// <summary>
                            /// According to the remarks below, selected states combine by OR. A
                            /// value can therefore carry more than one state at once, and a reader
                            /// should test each state rather than compare the whole value for
                            /// equality.
                            /// </summary>
                            public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.ExternalExchange.ExchangeState";
                            public static string ToString() { return AsString; }
                            ///<summary>Set of states supported by robot for exchange operations</summary>
                            public static class AvailableStates
                            {
                                /// <summary>
                                /// The AvailableStates child lists the states this exchange node
                                /// accepts.
                                /// </summary>
                                public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.ExternalExchange.ExchangeState.AvailableStates";
                                public static string ToString() { return AsString; }
                            }
                            /// <remarks>
                            /// The external exchange state has three states: "unloaded", "holder" and "sample".
                            /// If a specimen is loaded on the robot arm or on the stage, ExchangeState return "sample".
                            /// If a sample holder is loaded on the robot arm, ExchangeState return "holder".
                            /// Get the particular information on the robot's arm or on the stage using HolderOnArm or HolderOnState datapoint.
                            /// The ExchangeState setpoint available value is "holder".
                            /// By this way, user is able to transfer directly the sample holder on the stage 
                            /// without having explicitly called the "must load holder" datapoints.
                            /// If many states are selected, their value are "ored" together.
                            /// </remarks>
                        }
                    }
                    /// <summary>Specifies the [State] of the loadlock loader arm</summary>
                    public static class StageSense
                    {
                        /// <summary>
                        /// StageSenseValid below depends on the value of this node.
                        /// </summary>
                        public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.StageSense";
                        public static string ToString() { return AsString; }
                    }
                    /// <summary>Valid only when Stagesense = 1. Eq Load Lock/Atmosphere Stage sensor sense if there is a specimen on the stage (TRUE = specimen is sensed, FALSE = no specimen is sensed)</summary>
                    public static class StageSenseValid
                    {
                        /// <summary>
                        /// The summary limits this flag to StageSense = 1. With any other
                        /// StageSense value its reading has no meaning.
                        /// </summary>
                        public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.StageSenseValid";
                        public static string ToString() { return AsString; }
                    }
                    /// <summary>Reset LL Busy value to FALSE</summary>
                    public static class ClearLoadlockBusy
                    {
                        /// <summary>
                        /// According to its summary, this node resets the loadlock busy value to
                        /// FALSE.
                        /// </summary>
                        public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.ClearLoadlockBusy";
                        public static string ToString() { return AsString; }
                    }
                    /// <summary>TRUE: Access door closed and locked</summary>
                    public static class LoadLockIsSafe
                    {
                        /// <summary>
                        /// The summary says TRUE means the access door is closed and locked.
                        /// </summary>
                        public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.LoadLockIsSafe";
                        public static string ToString() { return AsString; }
                    }
                    /// <summary>Robot arm in the inner (vacuum) position</summary>
                    public static class Robot_InVacuum_Retracted
                    {
                        /// <summary>
                        /// Robot_InVacuum_Retracted and Robot_ATM_Retracted are the two retracted
                        /// positions of the robot arm.
                        /// </summary>
                        public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.Robot_InVacuum_Retracted";
                        public static string ToString() { return AsString; }
                    }
                    /// <summary>
                    /// This class has no summary. It is the counterpart of
                    /// Robot_InVacuum_Retracted.
                    /// </summary>
                    public static class Robot_ATM_Retracted
                    {
                        public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.Robot_ATM_Retracted";
                        public static string ToString() { return AsString; }
                    }
                    ///<summary>Hint indicating a problem with the exchange operation (hints wafer error-related problems)</summary>
                    public static class ExchangeErrHint
                    {
                        /// <summary>
                        /// This node holds hint text about problems with the exchange operation.
                        /// </summary>
                        public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.LoadlockExchangeDevice.ExchangeErrHint";
                        public static string ToString() { return AsString; }
                    }
                }
                /// <summary>Equipment Front End Module (EFEM) node</summary>
                public static class EquipmentFrontEndModule
                {
                    /// <summary>
                    /// The EFEM node holds five parameters, none of which has a description beyond
                    /// its name.
                    /// </summary>
                    public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.EquipmentFrontEndModule";
                    public static string ToString() { return AsString; }
                    ///<summary>EFEMState parameter</summary>
                    public static class EFEMState
                    {
                        public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.EquipmentFrontEndModule.EFEMState";
                        public static string ToString() { return AsString; }
                    }
                    ///<summary>AcousticDoorState parameter</summary>
                    public static class AcousticDoorState
                    {
                        public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.EquipmentFrontEndModule.AcousticDoorState";
                        public static string ToString() { return AsString; }
                    }
                    ///<summary>DockingState parameter</summary>
                    public static class DockingState
                    {
                        public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.EquipmentFrontEndModule.DockingState";
                        public static string ToString() { return AsString; }
                    }
                    ///<summary>HolderLiftState parameter</summary>
                    public static class HolderLiftState
                    {
                        public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.EquipmentFrontEndModule.HolderLiftState";
                        public static string ToString() { return AsString; }
                    }
                    ///<summary>CanPerformChamberActions parameter</summary>
                    public static class CanPerformChamberActions
                    {
                        public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.EquipmentFrontEndModule.CanPerformChamberActions";
                        public static string ToString() { return AsString; }
                    }
                }
                /// <summary>GridLoader is used to manage the low-vacuum CDS prechamber.</summary>
                public static class GridLoaderExchangeDevice
                {
                    /// <summary>
                    /// The GridLoader node has two script nodes: PrepareForTransfer, called before
                    /// moving a grid onto the stage, and TransferComplete, called after.
                    /// </summary>
                    public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.GridLoaderExchangeDevice";
                    public static string ToString() { return AsString; }
                    ///<summary> PrepareForTransfer parameter points to a script that should be called before transferring a grid onto the stage.</summary>
                    public static class PrepareForTransfer
                    {
                        /// <summary>
                        /// According to its summary, this script is called before a grid transfer.
                        /// </summary>
                        public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.GridLoaderExchangeDevice.PrepareForTransfer";
                        public static string ToString() { return AsString; }
                    }
                    ///<summary> TransferComplete parameter points to a script that should be called after the transfer of a grid has completed.</summary>
                    public static class TransferComplete
                    {
                        /// <summary>
                        /// According to its summary, this script is called after a grid transfer
                        /// completes.
                        /// </summary>
                        public const string AsString = "Instrument.SpecimenExchange.ExchangeDevices.GridLoaderExchangeDevice.TransferComplete";
                        public static string ToString() { return AsString; }
                    }
                }
            }
            /// <summary>GridHolders node</summary>
            public static class GridHolders
            {
                /// <summary>
                /// GridHolders and GridPositionConvertor sit directly under SpecimenExchange, not
                /// under ExchangeDevices.
                /// </summary>
                public const string AsString = "Instrument.SpecimenExchange.GridHolders";
                public static string ToString() { return AsString; }
            }
            /// <summary>GridPositionConvertor node</summary>
            public static class GridPositionConvertor
            {
                public const string AsString = "Instrument.SpecimenExchange.GridPositionConvertor";
                public static string ToString() { return AsString; }
            }
        }
        /// <summary>Multi-GIS nodes</summary>
        public static class MultiGIS
        {
            /// <summary>
            /// MultiGIS paths below this point are templates, not complete paths.
            /// </summary>
            public const string AsString = "Instrument.MultiGIS";
            public static string ToString() { return AsString; }
            /// <summary>A Port node without specific port number context</summary>
            public static class Port_PLACEHOLDER
            {
                /// <remarks>
                /// A placeholder has to be replaced with a valid port number (between 1 and Instrument.MultiGIS.GasInjectorNumber).
                /// Example: Instrument.MultiGIS.Port2
                /// </remarks>
                public const string AsString = "Instrument.MultiGIS.Port{0}";
                /// <summary>
                /// This returns the template with "{0}" still in it. Callers have to pass the
                /// result through string.Format with the port number, for example
                /// string.Format(AsString, 2) gives "Instrument.MultiGIS.Port2". Using the template
                /// unformatted addresses a path that literally contains "{0}".
                /// </summary>
                public static string ToString() { return AsString; }
                /// <summary>A container of indications for the interlock state</summary>
                public static class InterlockState
                {
                    /// <summary>
                    /// This template also takes only the port number as argument 0.
                    /// string.Format(AsString, 3) gives "Instrument.MultiGIS.Port3.InterlockState".
                    /// </summary>
                    public const string AsString = "Instrument.MultiGIS.Port{0}.InterlockState";
                    public static string ToString() { return AsString; }
                }
                /// <summary>A pressure sensor. If Enclosure Vacuum Dump Off, gas is used</summary>
                public static class EnclosurePressure
                {
                    /// <summary>
                    /// This is a port template that needs the port number filled in before use.
                    /// </summary>
                    public const string AsString = "Instrument.MultiGIS.Port{0}.EnclosurePressure";
                    public static string ToString() { return AsString; }
                }
                /// <summary>Nozzle node</summary>
                public static class Nozzle
                {
                    /// <summary>
                    /// This is a port template. The port number must be formatted in before the
                    /// path is used.
                    /// </summary>
                    public const string AsString = "Instrument.MultiGIS.Port{0}.Nozzle";
                    public static string ToString() { return AsString; }
                    /// <remarks>
                    /// A wide description of the port can be programmed here:
                    /// Example: Instrument.Multigis.Port1.Nozzle.Hint
                    /// The Imaging Module software reads the description when the [Injection] button is pressed. 
                    /// It is displayed in the form of a tooltip bubble, when the mouse is hovering over the button.
                    /// </remarks>
                    public static class Hint
                    {
                        /// <summary>
                        /// The remarks example writes "Multigis" while the template writes
                        /// "MultiGIS". The template text is what string.Format produces.
                        /// </summary>
                        public const string AsString = "Instrument.MultiGIS.Port{0}.Nozzle.Hint";
                        public static string ToString() { return AsString; }
                    }
                }
                ///<summary>Gases nodes</summary>
                public static class Gases
                {
                    /// <summary>
                    /// The Gas1 to Gas6 children follow. Each is this template plus ".GasN", with
                    /// the port still to be supplied as argument 0.
                    /// </summary>
                    public const string AsString = "Instrument.MultiGIS.Port{0}.Gases";
                    public static string ToString() { return AsString; }
                    ///<summary>Gas nodes</summary>
                    public static class Gas1
                    {
                        /// <summary>
                        /// Only the port is a parameter. The gas number is fixed in the class name,
                        /// so a sixth gas on port 2 is Gas6 formatted with 2.
                        /// </summary>
                        public const string AsString = "Instrument.MultiGIS.Port{0}.Gases.Gas1";
                        public static string ToString() { return AsString; }
                    }
                    /// <summary>
                    /// This template takes the port number as argument 0. The gas number is fixed
                    /// in the name.
                    /// </summary>
                    public static class Gas2
                    {
                        public const string AsString = "Instrument.MultiGIS.Port{0}.Gases.Gas2";
                        public static string ToString() { return AsString; }
                    }
                    /// <summary>
                    /// This template takes the port number as argument 0. The gas number is fixed
                    /// in the name.
                    /// </summary>
                    public static class Gas3
                    {
                        public const string AsString = "Instrument.MultiGIS.Port{0}.Gases.Gas3";
                        public static string ToString() { return AsString; }
                    }
                    /// <summary>
                    /// This template takes the port number as argument 0. The gas number is fixed
                    /// in the name.
                    /// </summary>
                    public static class Gas4
                    {
                        public const string AsString = "Instrument.MultiGIS.Port{0}.Gases.Gas4";
                        public static string ToString() { return AsString; }
                    }
                    /// <summary>
                    /// This template takes the port number as argument 0. The gas number is fixed
                    /// in the name.
                    /// </summary>
                    public static class Gas5
                    {
                        public const string AsString = "Instrument.MultiGIS.Port{0}.Gases.Gas5";
                        public static string ToString() { return AsString; }
                    }
                    /// <summary>
                    /// Gas6 is the highest numbered gas node defined under Gases.
                    /// </summary>
                    public static class Gas6
                    {
                        public const string AsString = "Instrument.MultiGIS.Port{0}.Gases.Gas6";
                        public static string ToString() { return AsString; }
                    }
                    /// <remarks>
                    /// If TRUE, this gas line is dedicated to enclosure vacuum dump control
                    /// and should not use the Imaging module's UI.
                    /// </remarks>
                    public static class EnclosureVacuumDump
                    {
                        /// <summary>
                        /// According to the remarks, a TRUE value marks the gas line as reserved
                        /// for enclosure vacuum dump.
                        /// </summary>
                        public const string AsString = "Instrument.MultiGIS.Port{0}.Gases.EnclosureVacuumDump";
                        public static string ToString() { return AsString; }
                    }
                    /// <remarks>
                    /// TRUE if the state of this port is injected (the Imaging module's UI has the Halted button pressed).
                    /// FALSE if the Injection status of this port is backed-off.
                    /// A gas can be non-retractable: If so, it only has a FALSE state.
                    /// If the method to set the "ApplicationsInjectAllowed" flag is not found, or
                    /// if this data point does not exist, then the port can be freely (de)selected and the
                    /// corresponding gas valve opens and closes in the general case.
                    /// If some conditions are found to match restricting cases, this method is called to set/reset
                    /// the data point according to a rule that can be automated and more refined.
                    /// For examples: enclosure vacuum is not good enough to safely allow gas injection;
                    /// all other nozzles of this port are in use in a blocking manner and this one is member of
                    /// the nozzles that cannot be simultaneously used...
                    /// If the gas is said to be used in a ResourceSwitched manner, the setting of the flag must be
                    /// done through a method that will perform in a way conform to the resource being handled; the
                    /// resource being the [Gas Lines used].
                    /// </remarks>
                    public static class ApplicationsInjectAllowed
                    {
                        /// <summary>
                        /// This template takes the port number as argument 0, like the other port
                        /// nodes.
                        /// </summary>
                        public const string AsString = "Instrument.MultiGIS.Port{0}.Gases.ApplicationsInjectAllowed";
                        public static string ToString() { return AsString; }
                    }
                }
            }
        }
        /// <summary>Vacuum node</summary>
        public static partial class Vacuum
        {
            /// <summary>
            /// Vacuum and its Compartments and Chamber children are partial, so other declarations
            /// can add members to the same classes.
            /// </summary>
            public const string AsString = "Instrument.Vacuum";
            public static string ToString() { return AsString; }
            ///<summary>Compartments node</summary>
            public static partial class Compartments
            {
                /// <summary>
                /// This is the Vacuum path plus ".Compartments".
                /// </summary>
                public const string AsString = "Instrument.Vacuum.Compartments";
                public static string ToString() { return AsString; }
                ///<summary>Chamber (or main compartment) node</summary>
                public static partial class Chamber
                {
                    /// <summary>
                    /// This is the Compartments path plus ".Chamber".
                    /// </summary>
                    public const string AsString = "Instrument.Vacuum.Compartments.Chamber";
                    public static string ToString() { return AsString; }
                    ///<summary>Chamber door switch</summary>
                    public static class DoorSwitch
                    {
                        public const string AsString = "Instrument.Vacuum.Compartments.Chamber.DoorSwitch";
                        public static string ToString() { return AsString; }
                    }
                    ///<summary>AutoFlood node</summary>
                    public static class AutoFlood
                    {
                        /// <summary>
                        /// AutoFlood groups two sets of three parameters each, Auto and Custom:
                        /// lower pressure, upper pressure and number of cycles.
                        /// </summary>
                        public const string AsString = "Instrument.Vacuum.Compartments.Chamber.AutoFlood";
                        public static string ToString() { return AsString; }
                        ///<summary>Parameters node</summary>
                        public static class Parameters
                        {
                            /// <summary>
                            /// The Parameters node sits between AutoFlood and the six parameter
                            /// leaves.
                            /// </summary>
                            public const string AsString = "Instrument.Vacuum.Compartments.Chamber.AutoFlood.Parameters";
                            public static string ToString() { return AsString; }
                            ///<summary>AutoLowerPressure parameter</summary>
                            public static class AutoLowerPressure
                            {
                                /// <summary>
                                /// AutoLowerPressure pairs with AutoUpperPressure and
                                /// AutoNumberOfCycles.
                                /// </summary>
                                public const string AsString = "Instrument.Vacuum.Compartments.Chamber.AutoFlood.Parameters.AutoLowerPressure";
                                public static string ToString() { return AsString; }
                            }
                            ///<summary>AutoNumberOfCycles parameter</summary>
                            public static class AutoNumberOfCycles
                            {
                                /// <summary>
                                /// This is the Auto cycle count parameter.
                                /// </summary>
                                public const string AsString = "Instrument.Vacuum.Compartments.Chamber.AutoFlood.Parameters.AutoNumberOfCycles";
                                public static string ToString() { return AsString; }
                            }
                            ///<summary>AutoUpperPressure parameter</summary>
                            public static class AutoUpperPressure
                            {
                                /// <summary>
                                /// This is the Auto upper pressure parameter.
                                /// </summary>
                                public const string AsString = "Instrument.Vacuum.Compartments.Chamber.AutoFlood.Parameters.AutoUpperPressure";
                                public static string ToString() { return AsString; }
                            }
                            ///<summary>CustomLowerPressure parameter</summary>
                            public static class CustomLowerPressure
                            {
                                /// <summary>
                                /// CustomLowerPressure pairs with CustomUpperPressure and
                                /// CustomNumberOfCycles.
                                /// </summary>
                                public const string AsString = "Instrument.Vacuum.Compartments.Chamber.AutoFlood.Parameters.CustomLowerPressure";
                                public static string ToString() { return AsString; }
                            }
                            ///<summary>CustomNumberOfCycles parameter</summary>
                            public static class CustomNumberOfCycles
                            {
                                /// <summary>
                                /// This is the Custom cycle count parameter.
                                /// </summary>
                                public const string AsString = "Instrument.Vacuum.Compartments.Chamber.AutoFlood.Parameters.CustomNumberOfCycles";
                                public static string ToString() { return AsString; }
                            }
                            ///<summary>CustomUpperPressure parameter</summary>
                            public static class CustomUpperPressure
                            {
                                /// <summary>
                                /// This is the Custom upper pressure parameter.
                                /// </summary>
                                public const string AsString = "Instrument.Vacuum.Compartments.Chamber.AutoFlood.Parameters.CustomUpperPressure";
                                public static string ToString() { return AsString; }
                            }
                        }
                    }
                }
            }
        }
    }
}
