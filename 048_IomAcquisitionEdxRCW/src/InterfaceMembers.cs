using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomAcquisitionEdxRCW
{
	public partial class SuperXDetectorClass
	{
		extern string global::IomAcquisitionEdxRCW.IEdxDetector2.Name { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  get; }
		extern int[] global::IomAcquisitionEdxRCW.IEdxDetector2.BinCounts { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern double[] global::IomAcquisitionEdxRCW.IEdxDetector2.Dispersions { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern double[] global::IomAcquisitionEdxRCW.IEdxDetector2.ShapingTimes { [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}

	public partial class EdxDetector2Class
	{
		extern string global::IomAcquisitionEdxRCW.IEdxDetector2.Name { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  get; }
		extern int[] global::IomAcquisitionEdxRCW.IEdxDetector2.BinCounts { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern double[] global::IomAcquisitionEdxRCW.IEdxDetector2.Dispersions { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		extern double[] global::IomAcquisitionEdxRCW.IEdxDetector2.ShapingTimes { [MethodImpl(MethodImplOptions.InternalCall)] get; }
	}
}
namespace IomAcquisitionEdxRCW
{
	public partial class SuperXDetectorClass
	{
		extern string global::IomAcquisitionCoreRCW.IDetector2.Name { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  get; }
	}

	public partial class EdxDetector2Class
	{
		extern string global::IomAcquisitionCoreRCW.IDetector2.Name { [MethodImpl(MethodImplOptions.InternalCall)][return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]  get; }
	}
}
