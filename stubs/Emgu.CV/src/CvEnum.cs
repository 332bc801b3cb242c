// Stand-in for Emgu.CV's enumerations (Emgu.CV.CvEnum); values are OpenCV's, so they pass straight on to OpenCvSharp.
using System;

namespace Emgu.CV.CvEnum
{
    public enum RetrType { External = 0, List = 1, Ccomp = 2, Tree = 3, Floodfill = 4 }

    public enum ChainApproxMethod { ChainCode = 0, ChainApproxNone = 1, ChainApproxSimple = 2, ChainApproxTc89L1 = 3, ChainApproxTc89Kcos = 4, LinkRuns = 5 }

    public enum ThresholdType { Binary = 0, BinaryInv = 1, Trunc = 2, ToZero = 3, ToZeroInv = 4, Mask = 7, Otsu = 8, Triangle = 16 }

    public enum DistType { User = -1, L1 = 1, L2 = 2, C = 3, L12 = 4, Fair = 5, Welsch = 6, Huber = 7 }

    public enum DistLabelType { CComp = 0, Pixel = 1 }

    public enum ElementShape { Rectangle = 0, Cross = 1, Ellipse = 2, Custom = 100 }

    public enum BorderType { Constant = 0, Replicate = 1, Reflect = 2, Wrap = 3, Reflect101 = 4, Default = 4, Transparent = 5, Isolated = 16 }

    public enum KMeansInitType { RandomCenters = 0, UseInitialLabels = 1, PPCenters = 2 }

    public enum LineType { Filled = -1, FourConnected = 4, EightConnected = 8, AntiAlias = 16 }

    public enum Inter { Nearest = 0, Linear = 1, Cubic = 2, Area = 3, Lanczos4 = 4 }

    public enum NormType { C = 1, L1 = 2, L2 = 4, L2Sqr = 5, Hamming = 6, Hamming2 = 7, RelativeC = 9, RelativeL1 = 10, RelativeL2 = 12, MinMax = 32 }

    public enum DepthType { Default = -1, Cv8U = 0, Cv8S = 1, Cv16U = 2, Cv16S = 3, Cv32S = 4, Cv32F = 5, Cv64F = 6 }

    public enum Connectivity { FourConnected = 4, EightConnected = 8 }

    [Flags]
    public enum FloodFillType { Default = 0, FixedRange = 1 << 16, MaskOnly = 1 << 17 }

    public enum EdgePreservingFilterFlag { RecursFilter = 1, NormconvFilter = 2 }

    public enum MorphOp { Erode = 0, Dilate = 1, Open = 2, Close = 3, Gradient = 4, Tophat = 5, Blackhat = 6, HitMiss = 7 }

    [Flags]
    public enum TermCritType { Iter = 1, Eps = 2 }

    public enum CmpType { Equal = 0, GreaterThan = 1, GreaterEqual = 2, LessThan = 3, LessEqual = 4, NotEqual = 5 }
}
