/*
 * Declares a COM class whose only shown member compares itself with another bound-parameters
 * object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Rendario.XT.Instrument.gen
{
	[ComImport]
	[Guid("27BD03B1-6CF8-493D-8271-DACA629A535A")]
	[ClassInterface(ClassInterfaceType.None)]
	public class CoColorSemContextBoundParametersClass : IColorSemContextBoundParameters, CoColorSemContextBoundParameters
	{
		/// <summary>
		/// This overloads object.Equals rather than overriding it. A call made through an
		/// object-typed reference goes to object.Equals, not to this COM method.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool Equals([In] [MarshalAs(UnmanagedType.Interface)] CoColorSemContextBoundParameters other);
	}
}
