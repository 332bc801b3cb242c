/*
 * Holds spectrum counts for classification together with beam energy, channel width, zero-peak
 * offset and an FWHM value, in one class for each of int, double and long counts. It also maps the
 * names the native engine uses to managed objects in both directions. The three spectrum classes
 * behave identically, and only the element type of Points differs.
 */
using System;
using Rendario.Applications.SelveLix.BasicTypes;
using Welteren.BasicTypes.EdsCalibration;
using System.Collections.Generic;
using System.Linq;

public class SpectrumForClassificationForInt : ISpectrumForClassification<int>
{
    /// <summary>
    /// Backing field for MnFWHMKv; the constructor always assigns it, so it starts non-null.
    /// </summary>
    private double? m_MnFWHMKv;

    public SpectrumForClassificationForInt (double beamKv, double channelResoltionKv, int[] data, int zeroPeakOffset, double mnFwhmKv)
    {
        BeamKeV = beamKv;
        EnergyPerChannelKeV = channelResoltionKv;
        Points = data;
        ZeroPeakChannelOffset = zeroPeakOffset;
        // Derived once from the offset and the channel width: an offset of 20 channels at 0.01 keV
        // per channel gives -0.2 keV. Setting ZeroPeakChannelOffset or EnergyPerChannelKeV later
        // does not recompute it.
        ZeroPeakEnergyOffsetKeV = -zeroPeakOffset * channelResoltionKv;
        m_MnFWHMKv = mnFwhmKv;
        // Taken from the array length at construction; assigning Points later leaves NumChannels
        // unchanged. A null data array throws here.
        NumChannels = data.Length;
    }

    public virtual double EnergyPerChannelKeV { get; set; }
    public virtual double BeamKeV { get; set; }

    public virtual int ZeroPeakChannelOffset { get; set; }
    public virtual double? ZeroPeakEnergyOffsetKeV { get; set; }
    public virtual int[] Points { get; set; }
    public virtual int NumChannels { get; set; }
    public virtual double? LiveTime { get; set; }
    public virtual double? RealTime { get; set; }
    public virtual double? MnFWHMKv { get { return m_MnFWHMKv; } set { m_MnFWHMKv = value; } }
}

public class SpectrumForClassificationForDouble : ISpectrumForClassification<double>
{
    private double? m_MnFWHMKv;

    public SpectrumForClassificationForDouble (double beamKv, double channelResoltionKv, double[] data, int zeroPeakOffset, double mnFwhmKv)
    {
        BeamKeV = beamKv;
        EnergyPerChannelKeV = channelResoltionKv;
        Points = data;
        ZeroPeakChannelOffset = zeroPeakOffset;
        // Same derivation as the int version: the channel offset is negated and multiplied by the
        // channel width in keV.
        ZeroPeakEnergyOffsetKeV = -zeroPeakOffset * channelResoltionKv;
        m_MnFWHMKv = mnFwhmKv;
        NumChannels = data.Length;
    }

    public virtual double EnergyPerChannelKeV { get; set; }
    public virtual double BeamKeV { get; set; }

    public virtual int ZeroPeakChannelOffset { get; set; }
    public virtual double? ZeroPeakEnergyOffsetKeV { get; set; }
    public virtual double[] Points { get; set; }
    public virtual int NumChannels { get; set; }
    public virtual double? LiveTime { get; set; }
    public virtual double? RealTime { get; set; }
    public virtual double? MnFWHMKv { get { return m_MnFWHMKv; } set { m_MnFWHMKv = value; } }
}

public class SpectrumForClassificationForLong : ISpectrumForClassification<long>
{
    private double? m_MnFWHMKv;

    public SpectrumForClassificationForLong(double beamKv, double channelResoltionKv, long[] data, int zeroPeakOffset, double mnFwhmKv)
    {
        BeamKeV = beamKv;
        EnergyPerChannelKeV = channelResoltionKv;
        Points = data;
        ZeroPeakChannelOffset = zeroPeakOffset;
        // Same derivation as the int version: the channel offset is negated and multiplied by the
        // channel width in keV.
        ZeroPeakEnergyOffsetKeV = -zeroPeakOffset * channelResoltionKv;
        m_MnFWHMKv = mnFwhmKv;
        NumChannels = data.Length;
    }

    public virtual double EnergyPerChannelKeV { get; set; }
    public virtual double BeamKeV { get; set; }

    public virtual int ZeroPeakChannelOffset { get; set; }
    public virtual double? ZeroPeakEnergyOffsetKeV { get; set; }
    public virtual long[] Points { get; set; }
    public virtual int NumChannels { get; set; }
    public virtual double? LiveTime { get; set; }
    public virtual double? RealTime { get; set; }
    public virtual double? MnFWHMKv { get { return m_MnFWHMKv; } set { m_MnFWHMKv = value; } }
}

namespace Rendario.XrayAnalysis.SelveLixAnalysis
{
    /// <summary>
    /// Keeps a forward and a reverse dictionary so a name can be resolved to its object and an
    /// object back to its name.
    /// </summary>
    class StringToManagedIdLookup
    {
        private Dictionary<string, object> _lookup;
        private Dictionary<object, string> _reverseLookup;

        public StringToManagedIdLookup()
        {
            _lookup = new Dictionary<string, object>();
            _reverseLookup = new Dictionary<object, string>();
        }

        /// <summary>
        /// Registers item under the name the native engine will use for it.
        /// </summary>
        public void Add(string internalName, object item)
        {
            // Indexer assignment replaces an existing entry instead of throwing when the name or
            // the item is already present.
            _lookup[internalName] = item;
            _reverseLookup[item] = internalName;
        }

        public string InternalName(object item)
        {
            // Throws KeyNotFoundException for an item that was never added.
            return _reverseLookup[item];
        }

        public unsafe T Lookup<T>(std.basic_string* internalName)
        {
            // The native string is converted to a managed string first, so lookups use ordinary
            // string keys. An unknown name throws KeyNotFoundException, and an item of another
            // type makes the cast throw InvalidCastException.
            var managedStr = NativeMethods.MarshalAsString(internalName);
            var item = _lookup[managedStr];
            // Keeps this instance reachable until the dictionary read has finished.
            GC.KeepAlive(this);
            return (T)item;
        }
    }
}
