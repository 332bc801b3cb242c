/*
 * Exposes the native X-ray spectrum store behind IXrayIO by forwarding each property and method
 * through the unmanaged pointer m_pImpl. Each member that touches the native object first checks
 * that pointer: when it is null, getters return a fallback (NaN, 0, false, ushort.MaxValue or a
 * fixed compression mode) and setters skip the native call. Because of this the object stays
 * usable after disposal clears the pointer. Beam voltage and channel energy share one native
 * setter, so each of those properties rereads the other before writing. SemConfiguration and
 * EdsCalibration are built on the simple properties, and the compression properties translate
 * between the native mode enum and XrayIoCompressionMethod.
 */
using System;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.BasicTypes.QemScan;
using IsdXray;

namespace QemScan.SampleMeasurement
{
    public partial class XrayIO : IXrayIO
    {
        #region Public methods

        /// <summary>
        /// Closes the native store but keeps the native object allocated; Cleanup in the dispose
        /// code calls this and then destroys the object. With no native object it does nothing.
        /// </summary>
        public virtual void Close()
        {
            unsafe
            {
                if (m_pImpl != null)
                    m_pImpl->Close();
            }
        }

        #endregion Public methods

        #region Public Properties

        /// <summary>
        /// Forwards to the two-argument GetSpectrumAsLong with null as the second argument and idx
        /// passed through unchanged.
        /// </summary>
        public virtual long[] GetSpectrumAsLong(uint idx)
        {
            return GetSpectrumAsLong(idx, null);
        }

        /// <summary>
        /// With no native object the getter reports false and assignments are dropped, so a value
        /// set while no native object exists is not remembered.
        /// </summary>
        public virtual bool BatchProcessingMode
        {
            get
            {
                unsafe
                {
                    return m_pImpl == null ? false : m_pImpl->BatchProcessingMode();
                }
            }
            set
            {
                unsafe
                {
                    if (m_pImpl != null)
                        m_pImpl->BatchProcessingMode(value);
                }
            }
        }

        public virtual uint SpectraCount
        {
            get
            {
                unsafe
                {
                    // Falls back to 0 with no native object, so a loop from 0 to SpectraCount runs
                    // no iterations in that case.
                    return m_pImpl == null ? 0 : m_pImpl->SpectraCount();
                }
            }
        }

        public virtual bool IsOpen
        {
            get
            {
                unsafe
                {
                    // False both when the store is closed and when no native object exists, so
                    // callers cannot tell those two states apart.
                    return m_pImpl == null ? false : m_pImpl->IsOpen();
                }
            }
        }

        public virtual double BeamVoltageKeV
        {
            get
            {
                unsafe
                {
                    // NaN rather than 0 marks a missing native object, so any comparison against a
                    // real voltage is false.
                    return m_pImpl == null ? double.NaN : m_pImpl->BeamVoltageKeV();
                }
            }
            set
            {
                unsafe
                {
                    // The native setter takes voltage and channel energy together, so the current
                    // channel energy is read back and passed unchanged; for example, setting 20
                    // while the channel energy is 0.01 calls SetBeamVoltageKeV(20, 0.01).
                    if (m_pImpl != null)
                        m_pImpl->SetBeamVoltageKeV(value, m_pImpl->ChannelEnergyKeV());
                }
            }
        }

        public virtual double ChannelEnergyKeV
        {
            get
            {
                unsafe
                {
                    return m_pImpl == null ? double.NaN : m_pImpl->ChannelEnergyKeV();
                }
            }
            set
            {
                unsafe
                {
                    // Mirrors the BeamVoltageKeV setter: the current voltage is reread so only the
                    // channel energy changes; for example, with voltage 15, setting 0.005 calls
                    // SetBeamVoltageKeV(15, 0.005).
                    if (m_pImpl != null)
                        m_pImpl->SetBeamVoltageKeV(m_pImpl->BeamVoltageKeV(), value);
                }
            }
        }

        public virtual float MnFwHmKv
        {
            get
            {
                unsafe
                {
                    return m_pImpl == null ? float.NaN : m_pImpl->MnFwHmKv();
                }
            }
            set
            {
                unsafe
                {
                    if (m_pImpl != null)
                        m_pImpl->MnFwHmKv(value);
                }
            }
        }

        public virtual ushort ZeroPeakChannelOffset
        {
            get
            {
                unsafe
                {
                    // The fallback is ushort.MaxValue (65535), not 0 as in SpectraCount, so code
                    // checking for a missing native object must compare against 65535.
                    return m_pImpl == null ? ushort.MaxValue : m_pImpl->ZeroPeakChannelOffset();
                }
            }
            set
            {
                unsafe
                {
                    if (m_pImpl != null)
                        m_pImpl->ZeroPeakChannelOffset(value);
                }
            }
        }

        public virtual double CopperCountRate
        {
            get
            {
                unsafe
                {
                    // Falls back to NaN; the EdsCalibration setter writes this property before
                    // anything else.
                    return m_pImpl == null ? double.NaN : m_pImpl->CopperCountRate();
                }
            }
            set
            {
                unsafe
                {
                    if (m_pImpl != null)
                        m_pImpl->CopperCountRate(value);
                }
            }
        }

        public virtual ISemConfiguration SemConfiguration
        {
            get
            {
                // Builds a new SystemConfiguration on every read from three separate properties,
                // so changing the returned object does not reach the native store; assign it back
                // through the setter instead. With no native object its voltage is NaN.
                return new SystemConfiguration(SemType, XrayDetectorModelID, BeamVoltageKeV);
            }

            set
            {
                // value must not be null, because its members are read directly. The voltage
                // assignment goes through the BeamVoltageKeV setter, so it is dropped when there
                // is no native object.
                SemType = value.SemType;
                XrayDetectorModelID = value.XrayDetector;
                BeamVoltageKeV = value.BeamVoltageKV;
            }
        }

        public virtual IEdsSystemCalibration EdsCalibration
        {
            get
            {
                // Delegates to ReadEdsCalibration on every read.
                return ReadEdsCalibration();
            }
            set
            {
                unsafe
                {
                    // The count rate is written before the resolution check below, so it stays
                    // applied even when that check throws.
                    CopperCountRate = value.CountRateCalibration;

                    // An explicit Mn FWHM takes priority: when present it is narrowed to float and
                    // the spectral engine coefficients are ignored; only when it is absent are the
                    // A to E coefficients used.
                    if (value.CurrentMnFwhmKv.HasValue)
                    {
                        MnFwHmKv = (float)value.CurrentMnFwhmKv.Value;
                    }
                    else
                    {
                        // Having neither a FWHM value nor coefficients is rejected with
                        // NullReferenceException, not an ArgumentException type, so callers that
                        // catch argument exceptions will not see it.
                        if (value.SpectralEngineCalibration == null)
                            throw new NullReferenceException("Unable to set the EDS energy resolution calibration because the Mn FWHM was null and the SpectralEngineCalibration field was also null");

                        var calibration = value.SpectralEngineCalibration;
                        // Like the other setters this does nothing when the native object is
                        // absent.
                        if (m_pImpl != null)
                            m_pImpl->SetEdsSpectraAEBCD(calibration.A, calibration.B, calibration.C, calibration.D, calibration.E);
                    }
                }


            }
        }

        /// <summary>
        /// Compression ratio of all of the stored spectra
        /// </summary>
        public virtual double CompressionRatio
        {
            get
            {
                unsafe
                {
                    // Yields NaN when no native object is attached, matching the other double
                    // properties.
                    return m_pImpl == null ? double.NaN : m_pImpl->StoredCompressionRatio(false);
                }
            }
        }

        public XrayIoCompressionMethod DefaultCompressionMethod
        {
            get
            {
                unsafe
                {
                    // eMax marks a missing native object; writing it back then does not throw,
                    // because the setter validates only when a native object exists.
                    if (m_pImpl == null)
                        return XrayIoCompressionMethod.eMax;

                    // Maps each native mode onto the XrayIoCompressionMethod value of the same
                    // name; a native mode not listed here falls through to LzmaSuper.
                    switch (m_pImpl->DefaultCompressionMethod())
                    {
                        case DefaultStorageCompression.Modes.CompressionNone: return XrayIoCompressionMethod.DefaultCompressionNone;
                        case DefaultStorageCompression.Modes.CompressionGzip: return XrayIoCompressionMethod.DefaultCompressionGzip;
                        case DefaultStorageCompression.Modes.CompressionGzipEnhanced: return XrayIoCompressionMethod.DefaultCompressionGzipEnhanced;
                        case DefaultStorageCompression.Modes.CompressionLzma: return XrayIoCompressionMethod.DefaultCompressionLzma;
                        case DefaultStorageCompression.Modes.CompressionLzmaEnhanced: return XrayIoCompressionMethod.DefaultCompressionLzmaEnhanced;
                        case DefaultStorageCompression.Modes.CompressionBzip2: return XrayIoCompressionMethod.DefaultCompressionBzip2;
                        case DefaultStorageCompression.Modes.CompressionBzip2Enhanced: return XrayIoCompressionMethod.DefaultCompressionBzip2Enhanced;
                        case DefaultStorageCompression.Modes.CompressionGzipSuper: return XrayIoCompressionMethod.DefaultCompressionGzipSuper;
                        case DefaultStorageCompression.Modes.CompressionLzmaSuper: return XrayIoCompressionMethod.DefaultCompressionLzmaSuper;
                        case DefaultStorageCompression.Modes.CompressionBzip2Super: return XrayIoCompressionMethod.DefaultCompressionBzip2Super;
                        case DefaultStorageCompression.Modes.CompressionZopfli: return XrayIoCompressionMethod.DefaultCompressionZopfli;
                        case DefaultStorageCompression.Modes.CompressionZopfli2: return XrayIoCompressionMethod.DefaultCompressionZopfli2;
                        case DefaultStorageCompression.Modes.CompressionBrotli: return XrayIoCompressionMethod.DefaultCompressionBrotli;
                        case DefaultStorageCompression.Modes.CompressionBrotli2: return XrayIoCompressionMethod.DefaultCompressionBrotli2;
                        case DefaultStorageCompression.Modes.CompressionZstd: return XrayIoCompressionMethod.DefaultCompressionZstd;
                        case DefaultStorageCompression.Modes.CompressionZstd2: return XrayIoCompressionMethod.DefaultCompressionZstd2;
                    }
                    return XrayIoCompressionMethod.DefaultCompressionLzmaSuper;
                }
            }
            set
            {
                unsafe
                {
                    // Validation happens only inside this check, so with no native object any
                    // value, even eMax, is accepted silently.
                    if (m_pImpl != null)
                    {
                        // Only the Super, Zopfli, Brotli and Zstd variants may become the default.
                        // None, eMax and the plain and Enhanced Gzip, Lzma and Bzip2 modes throw
                        // before anything is written, so the current default stays unchanged.
                        switch (value)
                        {
                            case XrayIoCompressionMethod.DefaultCompressionNone:
                            case XrayIoCompressionMethod.DefaultCompressionGzip:
                            case XrayIoCompressionMethod.DefaultCompressionGzipEnhanced:
                            case XrayIoCompressionMethod.DefaultCompressionLzma:
                            case XrayIoCompressionMethod.DefaultCompressionLzmaEnhanced:
                            case XrayIoCompressionMethod.DefaultCompressionBzip2:
                            case XrayIoCompressionMethod.DefaultCompressionBzip2Enhanced:
                            case XrayIoCompressionMethod.eMax:
                                throw new ArgumentOutOfRangeException("The selected compression mode is not supported as a default mode, and only present for opening legacy data in read-only mode");
                        }

                        // Translates the accepted value to the native mode of the same name; any
                        // value outside the listed cases, such as a number cast into the enum,
                        // sets LzmaSuper.
                        switch (value)
                        {
                            case XrayIoCompressionMethod.DefaultCompressionNone: m_pImpl->DefaultCompressionMethod(DefaultStorageCompression.Modes.CompressionNone); break;
                            case XrayIoCompressionMethod.DefaultCompressionGzip: m_pImpl->DefaultCompressionMethod(DefaultStorageCompression.Modes.CompressionGzip); break;
                            case XrayIoCompressionMethod.DefaultCompressionGzipEnhanced: m_pImpl->DefaultCompressionMethod(DefaultStorageCompression.Modes.CompressionGzipEnhanced); break;
                            case XrayIoCompressionMethod.DefaultCompressionLzma: m_pImpl->DefaultCompressionMethod(DefaultStorageCompression.Modes.CompressionLzma); break;
                            case XrayIoCompressionMethod.DefaultCompressionLzmaEnhanced: m_pImpl->DefaultCompressionMethod(DefaultStorageCompression.Modes.CompressionLzmaEnhanced); break;
                            case XrayIoCompressionMethod.DefaultCompressionBzip2: m_pImpl->DefaultCompressionMethod(DefaultStorageCompression.Modes.CompressionBzip2); break;
                            case XrayIoCompressionMethod.DefaultCompressionBzip2Enhanced: m_pImpl->DefaultCompressionMethod(DefaultStorageCompression.Modes.CompressionBzip2Enhanced); break;
                            case XrayIoCompressionMethod.DefaultCompressionGzipSuper: m_pImpl->DefaultCompressionMethod(DefaultStorageCompression.Modes.CompressionGzipSuper); break;
                            case XrayIoCompressionMethod.DefaultCompressionLzmaSuper: m_pImpl->DefaultCompressionMethod(DefaultStorageCompression.Modes.CompressionLzmaSuper); break;
                            case XrayIoCompressionMethod.DefaultCompressionBzip2Super: m_pImpl->DefaultCompressionMethod(DefaultStorageCompression.Modes.CompressionBzip2Super); break;
                            case XrayIoCompressionMethod.DefaultCompressionZopfli: m_pImpl->DefaultCompressionMethod(DefaultStorageCompression.Modes.CompressionZopfli); break;
                            case XrayIoCompressionMethod.DefaultCompressionZopfli2: m_pImpl->DefaultCompressionMethod(DefaultStorageCompression.Modes.CompressionZopfli2); break;
                            case XrayIoCompressionMethod.DefaultCompressionBrotli: m_pImpl->DefaultCompressionMethod(DefaultStorageCompression.Modes.CompressionBrotli); break;
                            case XrayIoCompressionMethod.DefaultCompressionBrotli2: m_pImpl->DefaultCompressionMethod(DefaultStorageCompression.Modes.CompressionBrotli2); break;
                            case XrayIoCompressionMethod.DefaultCompressionZstd: m_pImpl->DefaultCompressionMethod(DefaultStorageCompression.Modes.CompressionZstd); break;
                            case XrayIoCompressionMethod.DefaultCompressionZstd2: m_pImpl->DefaultCompressionMethod(DefaultStorageCompression.Modes.CompressionZstd2); break;
                            default: m_pImpl->DefaultCompressionMethod(DefaultStorageCompression.Modes.CompressionLzmaSuper); break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Translates the native mode found for the first spectrum; unlike the setter above, it
        /// maps every listed mode, including those DefaultCompressionMethod refuses as a default.
        /// </summary>
        public XrayIoCompressionMethod FirstSpectrumCompressionMethod
        {
            get
            {
                unsafe
                {
                    // The fallback here is DefaultCompressionNone, not eMax as in
                    // DefaultCompressionMethod, so a missing native object looks the same as an
                    // uncompressed first spectrum.
                    if (m_pImpl == null)
                        return XrayIoCompressionMethod.DefaultCompressionNone;

                    switch (m_pImpl->FindCompressionMethodForFirstSpectrum())
                    {
                        case DefaultStorageCompression.Modes.CompressionNone: return XrayIoCompressionMethod.DefaultCompressionNone;
                        case DefaultStorageCompression.Modes.CompressionGzip: return XrayIoCompressionMethod.DefaultCompressionGzip;
                        case DefaultStorageCompression.Modes.CompressionGzipEnhanced: return XrayIoCompressionMethod.DefaultCompressionGzipEnhanced;
                        case DefaultStorageCompression.Modes.CompressionLzma: return XrayIoCompressionMethod.DefaultCompressionLzma;
                        case DefaultStorageCompression.Modes.CompressionLzmaEnhanced: return XrayIoCompressionMethod.DefaultCompressionLzmaEnhanced;
                        case DefaultStorageCompression.Modes.CompressionBzip2: return XrayIoCompressionMethod.DefaultCompressionBzip2;
                        case DefaultStorageCompression.Modes.CompressionBzip2Enhanced: return XrayIoCompressionMethod.DefaultCompressionBzip2Enhanced;
                        case DefaultStorageCompression.Modes.CompressionGzipSuper: return XrayIoCompressionMethod.DefaultCompressionGzipSuper;
                        case DefaultStorageCompression.Modes.CompressionLzmaSuper: return XrayIoCompressionMethod.DefaultCompressionLzmaSuper;
                        case DefaultStorageCompression.Modes.CompressionBzip2Super: return XrayIoCompressionMethod.DefaultCompressionBzip2Super;
                        case DefaultStorageCompression.Modes.CompressionZopfli: return XrayIoCompressionMethod.DefaultCompressionZopfli;
                        case DefaultStorageCompression.Modes.CompressionZopfli2: return XrayIoCompressionMethod.DefaultCompressionZopfli2;
                        case DefaultStorageCompression.Modes.CompressionBrotli: return XrayIoCompressionMethod.DefaultCompressionBrotli;
                        case DefaultStorageCompression.Modes.CompressionBrotli2: return XrayIoCompressionMethod.DefaultCompressionBrotli2;
                        case DefaultStorageCompression.Modes.CompressionZstd: return XrayIoCompressionMethod.DefaultCompressionZstd;
                        case DefaultStorageCompression.Modes.CompressionZstd2: return XrayIoCompressionMethod.DefaultCompressionZstd2;
                    }
                    // Unlisted native modes fall back to LzmaSuper, as in
                    // DefaultCompressionMethod.
                    return XrayIoCompressionMethod.DefaultCompressionLzmaSuper;
                }
            }
        }

        public virtual int NumChannelsForAllSpectra
        {
            get
            {
                unsafe
                {
                    // Falls back to 0 with no native object, like SpectraCount.
                    return m_pImpl == null ? 0 : m_pImpl->NumChannelsForAllSpectra();
                }
            }
        }

        #endregion Public properties
    }
}
