/*
 * Wraps a native ISDX store held through m_pImpl, which the constructor allocates and constructs.
 * All three open methods go through one helper that marshals the file name to a wide string, calls
 * the native open, and records the name only when the call succeeds. Spectrum and metadata members
 * read and write through the same pointer. Most members check it for null and then return false,
 * null or NaN, while GetSpectrumAsLong throws. ReadEdsCalibration builds either a current or a
 * legacy calibration, depending on whether an Mn FWHM is stored.
 */
using System;
using msclr.interop;
using Rendario.Applications.SelveLix.BasicTypes;
using IsdXray;

namespace QemScan.SampleMeasurement
{
    /// <summary>
    /// Opening files, spectra, the text metadata and the file versions, over the native store.
    /// </summary>
    public partial class XrayIO
    {
        private string _fileName;

        public unsafe XrayIO()
        {
            m_pImpl = (XrayIsdx*)NativeMethods.New(8);
            NativeMethods.ConstructXrayIsdx(m_pImpl);
        }

        private unsafe delegate bool NativeOpen(char* fileName);

        /// <summary>
        /// Passes the name to the native store as a wide string that lives until the call returns.
        /// </summary>
        private unsafe bool Open(string filename, NativeOpen open)
        {
            // A null pointer or name returns false without touching the native side and leaves
            // FileName unchanged.
            if (m_pImpl == null || filename == null)
                return false;
            using (var context = new marshal_context())
            {
                char* nativeName;
                // The marshaler fills nativeName; on the clean-up list its release is tied to
                // disposing the context at the end of the using block.
                context._clean_up_list.AddLast(new UnicodeStringMarshaler(&nativeName, filename));
                if (!open(nativeName))
                    return false;
            }
            // This is reached only on success, so a failed open keeps the previous name.
            _fileName = filename;
            return true;
        }

        public virtual unsafe bool OpenForReading(string filename)
        {
            // The open methods differ only in the native call passed as the delegate, so the
            // checks and name recording stay in Open.
            return Open(filename, name => m_pImpl->OpenForReading(name));
        }

        public virtual unsafe bool OpenForWriting(string filename)
        {
            return Open(filename, name => m_pImpl->OpenForWriting(name));
        }

        public virtual unsafe bool OpenAndAppendExistingFile(string filename, bool retainExistingData)
        {
            return Open(filename, name => m_pImpl->OpenAndAppendExistingFile(name, retainExistingData));
        }

        /// <summary>
        /// bufferHint is filled and returned when it has the spectrum's length; otherwise a new
        /// array is. An index past the end throws.
        /// </summary>
        public virtual unsafe long[] GetSpectrumAsLong(uint idx, long[] bufferHint)
        {
            if (m_pImpl == null)
                throw new ObjectDisposedException(nameof(XrayIO));
            int channels = m_pImpl->SpectrumChannels(idx);
            // A negative channel count from the native store is what signals a missing spectrum.
            if (channels < 0)
                throw new ArgumentOutOfRangeException(nameof(idx), idx, "No spectrum at this index");
            // A 2048-long buffer is reused for a 2048-channel spectrum, but a 4096-channel one
            // gets a new array, so callers must use the returned array.
            var spectrum = bufferHint != null && bufferHint.Length == channels ? bufferHint : new long[channels];
            // Pinning keeps the garbage collector from moving the array while the native side
            // writes the counts into it.
            fixed (long* counts = spectrum)
                m_pImpl->GetSpectrum(idx, counts);
            return spectrum;
        }

        public virtual unsafe bool AppendSpectra(long[] spectrum)
        {
            if (m_pImpl == null || spectrum == null)
                return false;
            fixed (long* counts = spectrum)
                return m_pImpl->AppendSpectrum(counts, spectrum.Length);
        }

        public virtual string FileName => _fileName;

        public virtual double FileVersion
        {
            get
            {
                unsafe
                {
                    // NaN tells a missing native store apart from any real version number.
                    return m_pImpl == null ? double.NaN : m_pImpl->FileVersion();
                }
            }
        }

        public virtual double DefaultFileVersion
        {
            get
            {
                unsafe
                {
                    return m_pImpl == null ? double.NaN : m_pImpl->DefaultFileVersion();
                }
            }
        }

        public virtual string SemType
        {
            get
            {
                unsafe
                {
                    // new string copies the native characters into a managed string up to the
                    // terminating null.
                    return m_pImpl == null ? null : new string(m_pImpl->SemType());
                }
            }
            set
            {
                unsafe
                {
                    if (m_pImpl == null)
                        return;
                    // A null value is sent as an empty string, so the native side is still given a
                    // pointer to characters.
                    fixed (char* text = value ?? string.Empty)
                        m_pImpl->SemType(text);
                }
            }
        }

        public virtual string XrayDetectorModelID
        {
            get
            {
                unsafe
                {
                    return m_pImpl == null ? null : new string(m_pImpl->XrayDetectorModelID());
                }
            }
            set
            {
                unsafe
                {
                    if (m_pImpl == null)
                        return;
                    fixed (char* text = value ?? string.Empty)
                        m_pImpl->XrayDetectorModelID(text);
                }
            }
        }

        /// <summary>
        /// A stored Mn FWHM gives the current calibration; without one, the A–E coefficients give
        /// the legacy calibration.
        /// </summary>
        private unsafe IEdsSystemCalibration ReadEdsCalibration()
        {
            if (m_pImpl == null)
                return null;
            // A NaN Mn FWHM means none is stored; for example 0.13 gives SystemCalibration(0.13,
            // CopperCountRate).
            if (!float.IsNaN(MnFwHmKv))
                return new SystemCalibration(MnFwHmKv, CopperCountRate);
            double a, b, c, d, e;
            // All five coefficients come from one native call that writes through pointers to
            // these locals.
            m_pImpl->GetEdsSpectraAEBCD(&a, &b, &c, &d, &e);
            return new SystemCalibrationLegacy(CopperCountRate, new SystemLegacyConfiguration { A = a, B = b, C = c, D = d, E = e });
        }
    }
}
