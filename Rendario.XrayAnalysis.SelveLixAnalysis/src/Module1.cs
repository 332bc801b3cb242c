/*
 * Converts native spectrum and candidate-solution structures into managed classification objects
 * through extern accessors implemented in unmanaged code. CreateClassificationSpectrum reads one
 * native spectrum's channels, energy settings, timings and zero-peak offset into an
 * ArrayBasedSpectrumForClassification. CreateMineralCombinationMatch reads a candidate solution's
 * identifiers and probabilities and maps identifiers to managed names through the supplied
 * StringToManagedIdLookup.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Rendario.Applications.SelveLix.BasicTypes;

internal unsafe partial class Module1
{
    /// <summary>
    /// Bound to the C runtime's _isnan, which returns nonzero when the value is NaN and zero
    /// otherwise; CreateClassificationSpectrum uses it to detect an unset resolution argument.
    /// </summary>
    [DllImport("msvcrt.dll", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int _isnan(
        double value
        );

    /// <summary>
    /// These accessors carry no DllImport, so each call goes straight to an unmanaged
    /// implementation and returns its value unchanged because of PreserveSig.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int SpectrumZeroPeakChannelOffset(
        Rendario.EdsAnalysis.Common.Spectrum* spectrum
        );

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern double SpectrumRealTime(
        Rendario.EdsAnalysis.Common.Spectrum* spectrum
        );

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern double SpectrumLiveTime(
        Rendario.EdsAnalysis.Common.Spectrum* spectrum
        );

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern double SpectrumKeV(
        Rendario.EdsAnalysis.Common.Spectrum* spectrum
        );

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern double SpectrumEnergyResolutionAt5899EV(
        Rendario.EdsAnalysis.Common.Spectrum* spectrum
        );

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern double SpectrumEnergyResolutionOfMnKaLine(
        Rendario.EdsAnalysis.Common.Spectrum* spectrum
        );

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern float GetPosteriorProbability(
        Rendario.XrayAnalysis.SelveLixAnalysis.CandidateSolution* candidateSolution
        );

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern float GetEdvWeightedPosteriorProbability(
        Rendario.XrayAnalysis.SelveLixAnalysis.CandidateSolution* candidateSolution
        );

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern float GetEdvEnhancedPosteriorProbability(
        Rendario.XrayAnalysis.SelveLixAnalysis.CandidateSolution* candidateSolution
        );

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern int GetCombinationSize(
        Rendario.XrayAnalysis.SelveLixAnalysis.CandidateSolution* candidateSolution
        );

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern std.aj* GetAllIdentifiers(
        Rendario.XrayAnalysis.SelveLixAnalysis.CandidateSolution* candidateSolution
        );

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern std.af* GetMergedIdentifiers(
        Rendario.XrayAnalysis.SelveLixAnalysis.CandidateSolution* candidateSolution
        );

    /// <summary>
    /// The caller keeps ownership of spectrumNative, and the pointer must stay valid for the whole
    /// call, since every accessor below dereferences it.
    /// </summary>
    internal static Rendario.Applications.SelveLix.BasicTypes.ISpectrumForClassification<long> CreateClassificationSpectrum(
        Rendario.EdsAnalysis.Common.Spectrum* spectrumNative,
        double mnFwhmKv
        )
    {
        // NaN means "no resolution supplied". For example, passing double.NaN makes the Mn Ka line
        // resolution stored in the spectrum the value used.
        if (_isnan(mnFwhmKv) != 0)
        {
            mnFwhmKv = SpectrumEnergyResolutionOfMnKaLine(spectrumNative);
        }

        // The channel counts are copied into a managed array, so the returned object does not
        // depend on the native memory afterwards.
        long[] spectrum = ToManagedSpectrum(spectrumNative);

        // Both native energy values are divided by 1000.0 before they reach the constructor. For
        // example, a native value of 5899 arrives as 5.899.
        ArrayBasedSpectrumForClassification<long> forClassificationArray = new ArrayBasedSpectrumForClassification<long>(SpectrumKeV(spectrumNative) / 1000.0, SpectrumEnergyResolutionAt5899EV(spectrumNative) / 1000.0, spectrum, 0, mnFwhmKv);

        // Live time, real time and zero-peak offset are set as properties after construction
        // because the constructor does not take them.
        forClassificationArray.LiveTime = SpectrumLiveTime(spectrumNative);

        forClassificationArray.RealTime = SpectrumRealTime(spectrumNative);

        forClassificationArray.ZeroPeakChannelOffset = SpectrumZeroPeakChannelOffset(spectrumNative);
        return forClassificationArray;
    }

    /// <summary>
    /// Adds every channel count in order. For example, {3, 5, 2} gives 10, and an empty array gives
    /// 0. The unsigned index is widened for the comparison with Length.
    /// </summary>
    internal static long SumChannels(
        long[] spectrum)
    {
        uint i;
        long sum = 0;

        for (i = 0; i < spectrum.Length; i++)
        {
            sum = spectrum[i] + sum;
        }

        return sum;
    }

    /// <summary>
    /// The candidate solution pointer must be valid for the whole call. originalSpectrumCount is
    /// passed through unchanged into the match.
    /// </summary>
    internal static Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis.MineralCombinationMatch CreateMineralCombinationMatch(Rendario.XrayAnalysis.SelveLixAnalysis.CandidateSolution* candidateSolution,
                                                                                                    Rendario.XrayAnalysis.SelveLixAnalysis.StringToManagedIdLookup managedIdLookup,
                                                                                                    long originalSpectrumCount)
    {
        // The merged identifiers are converted first, because their labels must be copied into an
        // array before the match is built.
        List<SolidSolutionName> mergedIds = ToManagedIdList(GetMergedIdentifiers(candidateSolution), managedIdLookup);

        int count = mergedIds.Count;
        string[] mergedIdLabels = new string[count];

        int i;
        for (i = 0; i < count; i++)
        {
            // Each label keeps the index of its merged identifier, so the labels stay in the order
            // returned by ToManagedIdList.
            mergedIdLabels[i] = mergedIds[i].AsString;
        }

        // All identifiers go into a sorted set, while the merged labels keep list order. The three
        // posterior probabilities are passed as plain, Edv-weighted and Edv-enhanced, in that
        // order.
        return new Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis.MineralCombinationMatch(
            CreateSortedSet(
                GetAllIdentifiers(candidateSolution),
                managedIdLookup),
            GetPosteriorProbability(candidateSolution),
            GetEdvWeightedPosteriorProbability(candidateSolution),
            GetEdvEnhancedPosteriorProbability(candidateSolution),
            GetCombinationSize(candidateSolution),
            mergedIdLabels,
            originalSpectrumCount);
    }
}
