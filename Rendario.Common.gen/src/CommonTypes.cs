using System;
using System.Runtime.InteropServices;

namespace Rendario.Common.gen
{
	/// <summary>
	/// A coordinate or vector in two dimensions. The instrument server hands it in and out as
	/// this interface; a client fills a CoordinateFloatClass.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface ICoordinateFloat
	{
		double x { get; set; }
		double y { get; set; }
	}

	public interface CoordinateFloat : ICoordinateFloat
	{
	}

	/// <summary>
	/// Carries only the values, so a client creates it in process.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class CoordinateFloatClass : CoordinateFloat
	{
		public double x { get; set; }
		public double y { get; set; }
	}

	/// <summary>
	/// A range of real values, from begin to end. The instrument server hands it in and out as
	/// this interface; a client fills a RangeFloatClass.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IRangeFloat
	{
		double begin { get; set; }
		double end { get; set; }
	}

	public interface RangeFloat : IRangeFloat
	{
	}

	/// <summary>
	/// Carries only the values, so a client creates it in process.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class RangeFloatClass : RangeFloat
	{
		public double begin { get; set; }
		public double end { get; set; }
	}

	/// <summary>
	/// A range of whole values, from begin to end. The instrument server hands it in and out as
	/// this interface; a client fills a RangeIntClass.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IRangeInt
	{
		int begin { get; set; }
		int end { get; set; }
	}

	public interface RangeInt : IRangeInt
	{
	}

	/// <summary>
	/// Carries only the values, so a client creates it in process.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class RangeIntClass : RangeInt
	{
		public int begin { get; set; }
		public int end { get; set; }
	}

	/// <summary>
	/// A size in whole units, such as pixels or a binning. The instrument server hands it in and out as
	/// this interface; a client fills a Size2DIntClass.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface ISize2DInt
	{
		int width { get; set; }
		int height { get; set; }
	}

	public interface Size2DInt : ISize2DInt
	{
	}

	/// <summary>
	/// Carries only the values, so a client creates it in process.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class Size2DIntClass : Size2DInt
	{
		public int width { get; set; }
		public int height { get; set; }
	}

	/// <summary>
	/// A size in real units, such as a pixel pitch. The instrument server hands it in and out as
	/// this interface; a client fills a Size2DFloatClass.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface ISize2DFloat
	{
		double width { get; set; }
		double height { get; set; }
	}

	public interface Size2DFloat : ISize2DFloat
	{
	}

	/// <summary>
	/// Carries only the values, so a client creates it in process.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class Size2DFloatClass : Size2DFloat
	{
		public double width { get; set; }
		public double height { get; set; }
	}

	/// <summary>
	/// A rectangle given by its four edges in whole units, such as a readout area. The instrument server hands it in and out as
	/// this interface; a client fills a RectangleIntClass.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IRectangleInt
	{
		int left { get; set; }
		int top { get; set; }
		int right { get; set; }
		int bottom { get; set; }
	}

	public interface RectangleInt : IRectangleInt
	{
	}

	/// <summary>
	/// Carries only the values, so a client creates it in process.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class RectangleIntClass : RectangleInt
	{
		public int left { get; set; }
		public int top { get; set; }
		public int right { get; set; }
		public int bottom { get; set; }
	}

	/// <summary>
	/// A two by two transformation matrix, element A12 in row 1 and column 2. The instrument server hands it in and out as
	/// this interface; a client fills a TransformationMatrix2DClass.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface ITransformationMatrix2D
	{
		double A11 { get; set; }
		double A12 { get; set; }
		double A21 { get; set; }
		double A22 { get; set; }
	}

	public interface TransformationMatrix2D : ITransformationMatrix2D
	{
	}

	/// <summary>
	/// Carries only the values, so a client creates it in process.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class TransformationMatrix2DClass : TransformationMatrix2D
	{
		public double A11 { get; set; }
		public double A12 { get; set; }
		public double A21 { get; set; }
		public double A22 { get; set; }
	}

}

namespace Rendario.Common.gen
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// A real value that the server may leave unset, such as an estimated frame time. No caller
	/// reads a member of it.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IOptionalFloat
	{
	}

	public interface OptionalFloat : IOptionalFloat
	{
	}
}

namespace Rendario.Common.gen
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// A rectangle given by its four edges in real units, such as a selected scan area in
	/// fractions of the field.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IRectangleFloat
	{
		double left { get; set; }
		double top { get; set; }
		double right { get; set; }
		double bottom { get; set; }
	}

	public interface RectangleFloat : IRectangleFloat
	{
	}

	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class RectangleFloatClass : RectangleFloat
	{
		public double left { get; set; }
		public double top { get; set; }
		public double right { get; set; }
		public double bottom { get; set; }
	}
}

namespace Rendario.Common.gen.Metadata
{
	using System.Collections;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The metadata of an acquired image: the detectors that took part and the custom
	/// properties, such as the names of the reference files.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IMetadata
	{
		IEnumerable Detectors { get; }

		ICustomPropertyCollection CustomProperties { get; }
	}

	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface ICustomPropertyCollection
	{
		/// <summary>
		/// The property with this key, or null when there is none.
		/// </summary>
		ICustomProperty Find(string key);
	}

	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface ICustomProperty
	{
		object Value { get; }
	}

	public enum ImagingDetector_DarkGainCorrectionType
	{
		ImagingDetector_DarkGainCorrectionType_Unknown = 0,
		ImagingDetector_DarkGainCorrectionType_DarkGainCorrectionNone = 1
	}

	/// <summary>
	/// The metadata of an imaging detector (a camera): its name and which dark and gain
	/// correction the image had.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IImagingDetector
	{
		string DetectorName { get; }

		ImagingDetector_DarkGainCorrectionType DarkGainCorrectionType { get; set; }
	}
}
