/*
 * Runtime-callable wrapper for a COM integer parameter: each extern method marked InternalCall is
 * forwarded by the runtime to the underlying COM object, ClassInterfaceType.None stops .NET from
 * generating a class interface, and events are raised through the IParameterIntegerEvents source
 * interface. Value is named as the default member for late-bound access.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Common.gen
{

	[ComImport]
	[ComSourceInterfaces("Rendario.XT.Common.gen.IParameterIntegerEvents\0\0")]
	[Guid("E2C86E02-E3DC-4B6C-ADD0-B6DC2046688B")]
	[DefaultMember("Value")]
	[ClassInterface(ClassInterfaceType.None)]
	public partial class ParameterIntegerClass : IParameterInteger, ParameterInteger, IParameterIntegerEvents_Event, IParameter, IDefaultInteger
	{
		/// <summary>
		/// Returns both bounds through out arguments in one call; DispId 1 is the dispatch ID that
		/// late-bound callers use.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1)]
		public virtual extern void Limits(out int pMin, out int pMax);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern enAccessType GetAccess();

		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string GetName();

		/// <summary>
		/// Hides object.GetType: through a reference typed as this class it returns the parameter
		/// kind, not a System.Type, so cast to object to get the runtime type.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern enParameterType GetType();
	}
}
