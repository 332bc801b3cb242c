/*
 * Maps system HRESULT codes, acquisition-server codes and the lost-connection code to readable
 * descriptions and uses them to rewrite COM exceptions. GetDescription looks codes up in the
 * static table and falls back to the E_FAIL text. OverrideCOMMessage keeps any message that is
 * non-empty and not one of the framework's default COMException texts, otherwise it builds
 * "<caller> failed: <description>". OverrideCOMException<T> wraps a COMException in a new T
 * carrying that message with the original as inner exception and returns other exceptions
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TemApp.OneOmp.IOM4
{
    /// <summary> We have to extend this list with error codes that come from other assemblies.
    /// Since these error codes are not intended to be viewed by the client we define the message value in the server
    /// method called from the client side so we can pass it in exceptions attribute.  </summary>
    public static class ErrorCodes
    {
        // esSystem

        public const int E_ABORT = -2147467260;

        public const int E_ACCESSDENIED = -2147024891;

        public const int E_FAIL = -2147467259;

        public const int E_HANDLE = -2147024890;

        public const int E_INVALIDARG = -2147024809;

        public const int E_NOINTERFACE = -2147467262;

        public const int E_NOTIMPL = -2147467263;

        public const int E_OUTOFMEMORY = -2147024882;

        public const int E_POINTER = -2147467261;

        public const int E_UNEXPECTED = -2147418113;

        // iomAll
        public const int E_CALIBRATION_DATABASE_UNREADABLE = -2147155978;

        public const int E_ACQ_IN_PROGRESS = -2147155977;

        public const int E_DARK_MISSING = -2147155976;
        
        public const int E_GAIN_MISSING = -2147155975;

        public const int E_CONTINUOUS_ACQ_NOT_ALLOWED = -2147155974;

        public const int E_OUT_OF_RANGE = -2147155973;

        public const int E_NOT_SUPPORTED = -2147155972;

        public const int E_BUSY = -2147155970;

        public const int E_NOT_ALLOWED = -2147155969;

        public const int E_DETECTOR_POS_FACTOR_MISSING = -2147155968;

        public const int E_MAGNIFICATION_NOT_CALIBRATED = -2147155967;

        public const int E_PIXEL_SIZE_UNKNOWN = -2147155966;

        public const int E_NOT_PRESENT = -2147155965;

        public const int E_FLUSCREEN_CURRENT_NOT_CALIBRATED = -2147155964 ;

        public const int E_DOSE_RATE_UNAVAILABLE = -2147155963 ;

        public const int E_WAIT_TIMEOUT              = -2147155962;

        public const int E_OPTICS_DEGRADED           = -2147155961;

        // Communication lost
        public const int CO_E_OBJNOTCONNECTED = -2147220995;


        // IOM 4.0 doesn't serve any descriptions.

        public static string GetDescription ( int errorCode )
        {
            string result;

            // Any code absent from the table, including zero or a non-COM HResult, gets the E_FAIL
            // text, so the result is never null or empty.
            if( ErrorDescriptions.TryGetValue( errorCode, out result ) )
            {
                return result;
            }

            return ErrorDescriptions[ ErrorCodes.E_FAIL ]; // General message
        }

        /// <summary>
        /// Captured once from a parameterless COMException so that a message the framework
        /// generated by default can be recognised and replaced.
        /// </summary>
        private static string DefaultCOMExceptionMessage { get; } = new COMException( ).Message;

        /// <summary>
        /// A null message also yields a framework default text, captured separately because the two
        /// constructors can produce different texts.
        /// </summary>
        private static string DefaultCOMExceptionMessageNull { get; } = new COMException( null ).Message;

        /// <summary>
        /// Override the following exceptions...
        /// TemApp.Core.Stem.Exceptions.CommunicationLostException
        /// TemApp.Core.Instrument.Stage.Exceptions.BusyException
        /// </summary>
        public static string OverrideCOMMessage( this Exception exception, [CallerMemberName] string memberName = null )
        {
            // Example: a COMException with no message and HResult E_BUSY, handled inside a method
            // named MoveTo, yields "MoveTo failed: Server is busy"; memberName is filled in at
            // compile time with the calling member's name.
            if ( !string.IsNullOrEmpty( exception.Message ) &&
                 ( exception.Message != DefaultCOMExceptionMessage && exception.Message != DefaultCOMExceptionMessageNull ) )
            {
                return exception.Message;
            }

            // HResult is read even for exceptions that are not COMException; any value not in the
            // table yields the E_FAIL description.
            var description = GetDescription( exception.HResult );
            return string.IsNullOrEmpty( description ) 
                ? exception.Message 
                : $"{memberName} failed: {description}";
        }

        public static Exception OverrideCOMException< T > ( this Exception e, string message = null ) 
            where T : Exception, new()
        {
            // Non-COM exceptions are returned as they are, so a caller can pass every caught
            // exception through this method and throw the result.
            if ( e is COMException == false )
            {
                return e;
            }

            // T is not built through the new() constraint: Activator looks for a constructor
            // taking a string and an Exception, so T needs one or a MissingMethodException is
            // thrown at run time. An explicit message takes precedence over the derived one.
            return ( T ) Activator.CreateInstance( typeof( T ), message ?? e.OverrideCOMMessage( ), e );
        }

        #region private properties
        /// <summary>
        /// Each constant declared above has exactly one entry; a new constant without an entry
        /// falls back to the E_FAIL text. Keys must be distinct, because a repeated value makes the
        /// initializer throw during type initialization, which surfaces as a
        /// TypeInitializationException on first use of ErrorCodes.
        /// </summary>
        private static Dictionary< int, string > ErrorDescriptions { get; } = new Dictionary< int, string > ( )
        {
            //esErrors.h
            { E_ABORT,        "Operation aborted" },
            { E_ACCESSDENIED, "General access denied error" },
            { E_FAIL,         "Unspecified failure" },
            { E_HANDLE,       "Handle is not valid" },
            { E_INVALIDARG,   "One or more arguments are not valid" },
            { E_NOINTERFACE,  "No such interface supported" },
            { E_NOTIMPL,      "Not implemented" },
            { E_OUTOFMEMORY,  "Failed to allocate necessary memory" },
            { E_POINTER,      "Pointer that is not valid" },
            { E_UNEXPECTED,   "Unexpected failure" },

            //iomErrors.h
            { E_CALIBRATION_DATABASE_UNREADABLE,   "Calibration database can not be accessed" },
            { E_ACQ_IN_PROGRESS,                   "Acquisition already started" },
            { E_DARK_MISSING,                      "Dark reference is missing" },
            { E_GAIN_MISSING,                      "Gain reference is missing" }, 
            { E_CONTINUOUS_ACQ_NOT_ALLOWED,        "Continuous acquisition not allowed" },
            { E_OUT_OF_RANGE,                      "(Passed) value is out of range" },
            { E_NOT_SUPPORTED,                     "Function is not supported" },
            { E_BUSY,                              "Server is busy" },
            { E_NOT_ALLOWED,                       "Operation is currently not allowed" },
            { E_DETECTOR_POS_FACTOR_MISSING,       "Position factor is missing in the calibration database" },
            { E_MAGNIFICATION_NOT_CALIBRATED,      "Given (or current) magnification is missing in the calibration database" },
            { E_PIXEL_SIZE_UNKNOWN,                "Detector (camera) pixel size is unknown" },
            { E_NOT_PRESENT,                       "Requested object is not present in the current state" },
            { E_FLUSCREEN_CURRENT_NOT_CALIBRATED,  "Fluscreen calibrations factor for given HT value is missing in the calibration database" },
            { E_DOSE_RATE_UNAVAILABLE,             "Dose rate did not calculated because fluscreen was retracted" },
            { E_WAIT_TIMEOUT,                       "Waiting for asynchronous method timed-out" },
            { E_OPTICS_DEGRADED,                    "Optics is degraded" },

            //esRPC.h
            { CO_E_OBJNOTCONNECTED, "Communication lost" }
        };

        #endregion
    }
}
