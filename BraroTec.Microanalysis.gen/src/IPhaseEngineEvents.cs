/*
 * Declares an IDispatch-based interface with a single callback that reports a finished analysis of
 * a given PhaseEngineAnalysisType.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
namespace BraroTec.Microanalysis.gen {
	[Guid("4C65EAA8-EFEF-11ED-A05B-0242AC120003")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[DefaultMember("PhaseEngineAnalysisDone")]
	[ComImport]
	public interface IPhaseEngineEvents
	{
		/// <summary>
		/// DispId 0 is the dispatch ID of the default member, matching the DefaultMember attribute.
		/// IDispatch callers reach the method by this ID, not by its name.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(0)]
		void PhaseEngineAnalysisDone(PhaseEngineAnalysisType Type);
	}

}
