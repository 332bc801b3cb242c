/*
 * Runtime-callable wrapper for a COM string parameter; its extern methods forward to the COM
 * object and its events arrive through IParameterStringEvents.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Common.gen
{

	[ComImport]
	[Guid("409F39C8-170D-4DDD-B443-41ECC04994BA")]
	[ClassInterface(ClassInterfaceType.None)]
	[DefaultMember("Value")]
	[ComSourceInterfaces("Rendario.XT.Common.gen.IParameterStringEvents\0\0")]
	public partial class ParameterStringClass : IParameterString, ParameterString, IParameterStringEvents_Event, IParameter
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern enAccessType GetAccess();

		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern string GetName();

		/// <summary>
		/// Hides object.GetType in the same way as the integer parameter class; cast to object for
		/// the runtime type.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern enParameterType GetType();
	}
}
