/*
 * Declares the native pointer that every XrayIO member forwards through; null means none is
 * attached.
 */
using System.Runtime.CompilerServices;
using msclr.interop;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.QemScan;
using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace QemScan.SampleMeasurement
{
	public partial class XrayIO
	{
		private unsafe IsdXray.XrayIsdx* m_pImpl;
	}
}
