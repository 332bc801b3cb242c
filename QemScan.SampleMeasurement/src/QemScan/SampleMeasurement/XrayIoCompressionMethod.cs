namespace QemScan.SampleMeasurement
{
    /// <summary>
    /// How spectra are compressed in an ISDX file. The modes up to Bzip2Enhanced are legacy ones,
    /// readable but not chosen for new data; eMax stands for "no file".
    /// </summary>
    public enum XrayIoCompressionMethod
    {
        DefaultCompressionNone,
        DefaultCompressionGzip,
        DefaultCompressionGzipEnhanced,
        DefaultCompressionLzma,
        DefaultCompressionLzmaEnhanced,
        DefaultCompressionBzip2,
        DefaultCompressionBzip2Enhanced,
        DefaultCompressionGzipSuper,
        DefaultCompressionLzmaSuper,
        DefaultCompressionBzip2Super,
        DefaultCompressionZopfli,
        DefaultCompressionZopfli2,
        DefaultCompressionBrotli,
        DefaultCompressionBrotli2,
        DefaultCompressionZstd,
        DefaultCompressionZstd2,
        eMax
    }
}
