/*
 * Lists the grain segmentation algorithms a sample segmentor can be set to use.
 */
namespace ImageProcessing.SampleSegmentation;

public enum GrainSegmentationAlgorithm { ClassicKMeans, HybridKMeans, DBScan, Thresholding };
