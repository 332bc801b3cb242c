/*
 * Wraps a COM object with parameterless Load and Save calls; a failure on the COM side surfaces as
 * an exception.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Common.gen
{
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("14213FD4-D278-4CBF-BC7D-13921BFAFE00")]
	public class PersistDataClass : IPersistData, PersistData
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Load();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Save();
	}
}
