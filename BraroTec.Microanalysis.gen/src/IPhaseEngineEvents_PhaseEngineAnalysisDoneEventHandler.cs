/*
 * Declares a delegate with the same parameter list as IPhaseEngineEvents.PhaseEngineAnalysisDone.
 * ComVisible(false) keeps it hidden from COM.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
namespace BraroTec.Microanalysis.gen {
	[ComVisible(false)]
	public delegate void IPhaseEngineEvents_PhaseEngineAnalysisDoneEventHandler(PhaseEngineAnalysisType Type);

}
