/*
 * Wraps a COM collection of image data sources that can be walked with foreach and started or
 * stopped as a group.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;


namespace Rendario.XT.Instrument.gen
{
	[Guid("EBBF690C-26FE-4957-A1A7-3513B8D63AD6")]
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	public class ImageDataSourcesClass : IImageDataSources, ImageDataSources, IEnumerable
	{
        /// <summary>
        /// DispId -4 and the enumerator marshaler turn the COM enumerator into a .NET IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// The argument is marshaled as a single VARIANT, and MultipleStop takes the same form.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void MultipleStart([In] [MarshalAs(UnmanagedType.Struct)] object SafeArrayOfDataSources);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void MultipleStop([In] [MarshalAs(UnmanagedType.Struct)] object SafeArrayOfDataSources);
    }
}
