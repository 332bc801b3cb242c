/*
 * Declares the duplex WCF contract of an EDS detector service. A client opens a client on a
 * server, measures spectra on a chosen SPU, runs point-list and HyMap acquisitions, sends RCL
 * commands and acquires images. The service reports log messages back through ILogCallback.
 * Because sessions are required, all calls on one channel belong to one service session.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using BrukerService.Interface.Types;

namespace BrukerService.Interface
{
    /// <summary>
    /// Contract of the Bruker EDS detector service, reached over a duplex WCF channel; its log
    /// messages come back through <see cref="ILogCallback"/>. SPU is the signal processing unit.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, CallbackContract = typeof(ILogCallback))]
    public interface IBrukerService : IDisposable
    {
        /// <summary>
        /// This is request-reply, as is every operation of this contract, so the caller waits for
        /// the service's reply and any service fault surfaces at the call.
        /// </summary>
        [OperationContract]
        void TestConnection();

        [OperationContract]
        string QueryServers();

        [OperationContract]
        void OpenClient(string server, string username, string password, bool startNew, bool showGui);

        [OperationContract]
        void CloseClient();

        [OperationContract]
        string GetDetectorType();

        /// <summary>
        /// Out parameters come back in the reply message, so they hold usable values only when the
        /// call returns normally.
        /// </summary>
        [OperationContract]
        void GetSpectrometerConfiguration(int SPU, out uint maxEnergy, out uint pulseThroughput);

        [OperationContract]
        void GetSpectrometerParam(int SPU, string name, out double value);

        [OperationContract]
        void GetSpectrometerParams(int SPU, out string spectrometerParameters);

        [OperationContract]
        void StartSpectrumMeasurement(int SPU, int realTime);

        [OperationContract]
        void StartSpectrumLifeTimeMeasurement(int SPU, int liveTime);

        [OperationContract]
        void StopSpectrumMeasurement(int SPU);

        [OperationContract]
        void GetSpectrumMeasureState(int SPU, out bool running, out double state, out double pulseRate);

        [OperationContract]
        void ReadSpectrum(int SPU);

        /// <summary>
        /// Spectra here and in GetPointListSpectrum are addressed by index, not by SPU.
        /// </summary>
        [OperationContract]
        void GetSpectrum(int index, out XRaySpectrum spectrum);

        [OperationContract]
        void StartPointListMeasurement(int SPU, int segmentCount, XRayCoordinate[] xRayCoordinates, int collectionTimeMilliseconds);

        /// <summary>
        /// Unlike StartPointListMeasurement, this operation returns its spectra as a list in the
        /// reply.
        /// </summary>
        [OperationContract]
        List<XRaySpectrum> StartPointListMeasurementEx(int SPU, int segmentCount, XRayCoordinate[] xrayCoordinates, int collectionTimeMilliseconds);

        [OperationContract]
        void GetPointListSpectrum(int index, out XRaySpectrum spectrum);

        [OperationContract]
        string SendRclCommand(int SPU, string command);

        [OperationContract]
        void HyMapStart(int SPU, int PixelTime, int RealTime);

        [OperationContract]
        void HyMapStop(bool WaitForFrameEnd);

        [OperationContract]
        void HyMapSaveToFile(string fileName);

        [OperationContract]
        void ImageGetConfiguration(out int width, out int height, out int dwellTimeMicroseconds, out bool channel1Enabled, out bool channel2Enabled);

        /// <summary>
        /// Takes the same five values in the same order as ImageGetConfiguration yields them, so a
        /// read configuration can be changed and written back.
        /// </summary>
        [OperationContract]
        void ImageSetConfiguration(int width, int height, int dwellTimeMicroseconds, bool channel1Enabled, bool channel2Enabled);

        [OperationContract]
        void ImageSetPoint(int x, int y);

        [OperationContract]
        void ImageAcquireImage(int channel, bool showProgress, out ImageStream image, out ImageInfo imageInfo);
    }

    /// <summary>One-way log callbacks from the service to its client.</summary>
    public interface ILogCallback
    {
        /// <summary>
        /// This callback is one-way: the service sends it and goes on without waiting for the
        /// client, and a client-side fault never reaches the service.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void OnInfo(string message, string originator);

        [OperationContract(IsOneWay = true)]
        void OnWarn(string message, Exception exception, string originator);

        [OperationContract(IsOneWay = true)]
        void OnError(string message, Exception exception, string originator);

        [OperationContract(IsOneWay = true)]
        void IsCancellationRequested();
    }
}
