/*
 * Declares the part of Excel's Range dispatch interface that the worksheet writer calls:
 * filtering, autofit, the default indexer, font and fill access, alignment, number format, style
 * and cell values. Every member is bound by its DispId and reached through IDispatch, so each
 * DispId must match Excel's for that member. Variant-typed arguments and properties marshal as
 * object.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020846-0000-0000-C000-000000000046")]
	[TypeIdentifier]
	public interface Range : IEnumerable
	{
		/// <summary>
		/// Optional arguments can be passed as Type.Missing; the writer passes field 1, no
		/// criteria, xlAnd and true for VisibleDropDown so row 1 gets filter drop-down buttons.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(793)]
		object AutoFilter(
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object Field,
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object Criteria1,
			[In, Optional, DefaultParameterValue(XlAutoFilterOperator.xlAnd)] XlAutoFilterOperator Operator,
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object Criteria2,
			[In, Optional, MarshalAs(UnmanagedType.Struct)] object VisibleDropDown);

		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(237)]
		object AutoFit();

		/// <summary>
		/// DispId 0 is the default member; the writer uses it on the sheet's Rows range with
		/// Type.Missing as the column to take row 1 as a range.
		/// </summary>
		[IndexerName("_Default"), DispId(0)]
		object this[[In, Optional, MarshalAs(UnmanagedType.Struct)] object RowIndex, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ColumnIndex]
		{
			[return: MarshalAs(UnmanagedType.Struct)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0)]
			get;
			[param: In, Optional, MarshalAs(UnmanagedType.Struct)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0)]
			set;
		}

		/// <summary>
		/// Returns a separate COM object that the caller has to release; the writer wraps it in
		/// DisposableComObject.
		/// </summary>
		[DispId(146)]
		Font Font
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(146)]
			get;
		}

		[DispId(136)]
		object HorizontalAlignment
		{
			[return: MarshalAs(UnmanagedType.Struct)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(136)]
			get;
			[param: In, MarshalAs(UnmanagedType.Struct)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(136)]
			set;
		}

		[DispId(129)]
		Interior Interior
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(129)]
			get;
		}

		[DispId(193)]
		object NumberFormat
		{
			[return: MarshalAs(UnmanagedType.Struct)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(193)]
			get;
			[param: In, MarshalAs(UnmanagedType.Struct)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(193)]
			set;
		}

		[DispId(260)]
		object Style
		{
			[return: MarshalAs(UnmanagedType.Struct)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(260)]
			get;
			[param: In, MarshalAs(UnmanagedType.Struct)]
			[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(260)]
			set;
		}

		/// <summary>
		/// Value takes an argument, and C# allows parameters only on indexers, so it is exposed as
		/// SpecialName get and set methods. The writer passes Type.Missing as RangeValueDataType
		/// and a two-dimensional object array as p1 to write a whole block in one call.
		/// </summary>
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6), SpecialName]
		object get_Value([In, Optional, MarshalAs(UnmanagedType.Struct)] object RangeValueDataType);

		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(6), SpecialName]
		void set_Value([In, Optional, MarshalAs(UnmanagedType.Struct)] object RangeValueDataType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object p1);
	}
}
