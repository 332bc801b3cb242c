/*
 * Defines the exception hierarchy of the microscope model. OmpException derives from
 * System.Exception, and every other class here derives directly from OmpException, except
 * StageMoveException, which sits one level lower under StageException. No class adds members, and
 * each offers the same three constructors, so the type alone tells a handler what failed. Most
 * classes live in the Omp.Interface namespace. Four sit in a nested Exceptions namespace and one
 * in SampleLoading, yet a catch for OmpException still covers every one of them.
 */
using System;

namespace Rendario.Applications.Common.Omp.Interface
{
    /// <summary>
    /// Base of the exceptions the microscope model throws.
    /// </summary>
    public class OmpException : Exception
    {
        /// <summary>
        /// Without a message, Message falls back to the standard text that names the exception
        /// type.
        /// </summary>
        public OmpException() { }
        /// <summary>
        /// The message is stored as given and returned by Message.
        /// </summary>
        public OmpException(string message) : base(message) { }
        /// <summary>
        /// Keeps the cause in InnerException, so its type and stack trace survive the wrap.
        /// </summary>
        public OmpException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Caught by a handler for its own type, for OmpException, or for Exception.
    /// </summary>
    public class AcquisitionException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public AcquisitionException() { }
        public AcquisitionException(string message) : base(message) { }
        public AcquisitionException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// In one try statement, a catch for this type has to come before any catch for OmpException.
    /// </summary>
    public class AcquisitionImageAlignmentException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public AcquisitionImageAlignmentException() { }
        public AcquisitionImageAlignmentException(string message) : base(message) { }
        public AcquisitionImageAlignmentException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Adds no members, so only its type sets it apart from a plain OmpException.
    /// </summary>
    public class ApertureMechanismException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public ApertureMechanismException() { }
        public ApertureMechanismException(string message) : base(message) { }
        public ApertureMechanismException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Left unsealed, so a narrower exception could derive from it the way StageMoveException
    /// derives from StageException.
    /// </summary>
    public class AutoloaderException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public AutoloaderException() { }
        public AutoloaderException(string message) : base(message) { }
        public AutoloaderException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// An exception filter such as when (e is BeamStopperException) can pick it out inside a
    /// handler for OmpException.
    /// </summary>
    public class BeamStopperException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public BeamStopperException() { }
        public BeamStopperException(string message) : base(message) { }
        public BeamStopperException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// As with its siblings, the message-only constructor leaves InnerException null.
    /// </summary>
    public class BusyException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public BusyException() { }
        public BusyException(string message) : base(message) { }
        public BusyException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Carries no data of its own beyond Message and InnerException.
    /// </summary>
    public class CameraAcqParamsException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public CameraAcqParamsException() { }
        public CameraAcqParamsException(string message) : base(message) { }
        public CameraAcqParamsException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// The two-argument constructor wraps a lower-level error so that its details stay reachable.
    /// </summary>
    public class CameraDetectorException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public CameraDetectorException() { }
        public CameraDetectorException(string message) : base(message) { }
        public CameraDetectorException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Its three constructors match those of OmpException one for one.
    /// </summary>
    public class CameraShutteringParamsException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public CameraShutteringParamsException() { }
        public CameraShutteringParamsException(string message) : base(message) { }
        public CameraShutteringParamsException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Derives directly from OmpException, with no class in between.
    /// </summary>
    public class ColumnException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public ColumnException() { }
        public ColumnException(string message) : base(message) { }
        public ColumnException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// A handler for OmpException receives this type unless a catch for it comes first.
    /// </summary>
    public class CommunicationLostException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public CommunicationLostException() { }
        public CommunicationLostException(string message) : base(message) { }
        public CommunicationLostException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class DewarException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public DewarException() { }
        public DewarException(string message) : base(message) { }
        public DewarException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class DistortionException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public DistortionException() { }
        public DistortionException(string message) : base(message) { }
        public DistortionException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Names its base by the fully qualified name, which resolves to the same OmpException as the
    /// short name in this namespace.
    /// </summary>
    public class EdxDetectorException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public EdxDetectorException() { }
        public EdxDetectorException(string message) : base(message) { }
        public EdxDetectorException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class EelsDetectorException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public EelsDetectorException() { }
        public EelsDetectorException(string message) : base(message) { }
        public EelsDetectorException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Caught by type only; the constructors add nothing beyond what Exception stores.
    /// </summary>
    public class EnergyFilterException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public EnergyFilterException() { }
        public EnergyFilterException(string message) : base(message) { }
        public EnergyFilterException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class FegRegisterException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public FegRegisterException() { }
        public FegRegisterException(string message) : base(message) { }
        public FegRegisterException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class FluCamException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public FluCamException() { }
        public FluCamException(string message) : base(message) { }
        public FluCamException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class HealthMonitoringException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public HealthMonitoringException() { }
        public HealthMonitoringException(string message) : base(message) { }
        public HealthMonitoringException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// The parameterless constructor gives Message the standard text naming this type.
    /// </summary>
    public class IlluminationException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public IlluminationException() { }
        public IlluminationException(string message) : base(message) { }
        public IlluminationException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Unlike StageException, no class in this file derives from it.
    /// </summary>
    public class OpticsException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public OpticsException() { }
        public OpticsException(string message) : base(message) { }
        public OpticsException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class PiezoStageException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public PiezoStageException() { }
        public PiezoStageException(string message) : base(message) { }
        public PiezoStageException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class PixelatingDetectorException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public PixelatingDetectorException() { }
        public PixelatingDetectorException(string message) : base(message) { }
        public PixelatingDetectorException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class ProbeCorrectorException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public ProbeCorrectorException() { }
        public ProbeCorrectorException(string message) : base(message) { }
        public ProbeCorrectorException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class ProjectionException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public ProjectionException() { }
        public ProjectionException(string message) : base(message) { }
        public ProjectionException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Derives from OmpException rather than from System.SystemException, so a catch for
    /// SystemException does not receive it.
    /// </summary>
    public class RendarioSystemException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public RendarioSystemException() { }
        public RendarioSystemException(string message) : base(message) { }
        public RendarioSystemException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class ScanningDetectorException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public ScanningDetectorException() { }
        public ScanningDetectorException(string message) : base(message) { }
        public ScanningDetectorException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// A message passed to the one-argument constructor becomes Message unchanged.
    /// </summary>
    public class ScreenException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public ScreenException() { }
        public ScreenException(string message) : base(message) { }
        public ScreenException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class SourceException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public SourceException() { }
        public SourceException(string message) : base(message) { }
        public SourceException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Base of StageMoveException, so catching StageException also catches StageMoveException,
    /// while catching only StageMoveException lets other StageException cases pass.
    /// </summary>
    public class StageException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public StageException() { }
        public StageException(string message) : base(message) { }
        public StageException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Sits two levels under OmpException; in a try statement, its catch must come before any for
    /// StageException or OmpException.
    /// </summary>
    public class StageMoveException : StageException
    {
        public StageMoveException() { }
        public StageMoveException(string message) : base(message) { }
        public StageMoveException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// TaskFailedException and TaskStoppedException are siblings, so a catch for one never receives
    /// the other.
    /// </summary>
    public class TaskFailedException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public TaskFailedException() { }
        public TaskFailedException(string message) : base(message) { }
        public TaskFailedException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class TaskStoppedException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public TaskStoppedException() { }
        public TaskStoppedException(string message) : base(message) { }
        public TaskStoppedException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// The inner-exception form keeps the cause's own stack trace alongside the outer one's.
    /// </summary>
    public class TemperatureControlException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public TemperatureControlException() { }
        public TemperatureControlException(string message) : base(message) { }
        public TemperatureControlException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class UserDoorHatchException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public UserDoorHatchException() { }
        public UserDoorHatchException(string message) : base(message) { }
        public UserDoorHatchException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class VacuumException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public VacuumException() { }
        public VacuumException(string message) : base(message) { }
        public VacuumException(string message, Exception innerException) : base(message, innerException) { }
    }
}

namespace Rendario.Applications.Common.Omp.Interface.Exceptions
{
    /// <summary>
    /// Lives in the nested Exceptions namespace, so callers need that namespace to name it, though
    /// catching OmpException still covers it.
    /// </summary>
    public class MonochromatorException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public MonochromatorException() { }
        public MonochromatorException(string message) : base(message) { }
        public MonochromatorException(string message, Exception innerException) : base(message, innerException) { }
    }

    public class BiprismException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public BiprismException() { }
        public BiprismException(string message) : base(message) { }
        public BiprismException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// Shares the Exceptions namespace with MonochromatorException, BiprismException and
    /// HardwareFailureException.
    /// </summary>
    public class CameraExposureParamsException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public CameraExposureParamsException() { }
        public CameraExposureParamsException(string message) : base(message) { }
        public CameraExposureParamsException(string message, Exception innerException) : base(message, innerException) { }
    }

    /// <summary>
    /// A catch for OmpException covers it even in code that does not import this namespace.
    /// </summary>
    public class HardwareFailureException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public HardwareFailureException() { }
        public HardwareFailureException(string message) : base(message) { }
        public HardwareFailureException(string message, Exception innerException) : base(message, innerException) { }
    }
}

namespace Rendario.Applications.Common.Omp.Interface.SampleLoading
{
    /// <summary>
    /// Sits in the SampleLoading namespace yet derives from OmpException like the rest.
    /// </summary>
    public class SampleLoaderException : Rendario.Applications.Common.Omp.Interface.OmpException
    {
        public SampleLoaderException() { }
        public SampleLoaderException(string message) : base(message) { }
        public SampleLoaderException(string message, Exception innerException) : base(message, innerException) { }
    }
}
