/*
 * Connects managed code to a COM component's events and declares the COM classes, enums and
 * structs it exchanges. Each event has a sink helper, which COM calls, and an event provider,
 * which subscribers use. Adding a handler makes the provider look up the connection point on the
 * first add, advise a new sink and keep it with its cookie. Removing a handler unadvises the sink
 * whose delegate matches, and removing the only sink also releases the connection point. Dispose
 * unadvises every remaining sink, and the next add starts over from Init.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BraroTec.Microanalysis.gen
{
	/// <summary>
	/// One object per subscribed handler: COM calls MaFutureStateChanged on it, and it forwards the
	/// call to the stored delegate. Because the class interface is None, COM sees only the event
	/// interface.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IMaFutureEvents_SinkHelper : IMaFutureEvents
	{
		/// <summary>
		/// Set by the provider only after Advise returns, so an event that arrives in that gap
		/// finds null and is dropped.
		/// </summary>
		public IMaFutureEvents_MaFutureStateChangedEventHandler m_MaFutureStateChangedDelegate;
		/// <summary>
		/// The token that Advise returned. Unadvise needs it to detach exactly this sink.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Does nothing while no delegate is set. Any exception the handler throws propagates back
		/// to the COM caller.
		/// </summary>
		public void MaFutureStateChanged()
		{
			if (m_MaFutureStateChangedDelegate != null)
			{
				m_MaFutureStateChangedDelegate();
				return;
			}
		}

		internal IMaFutureEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_MaFutureStateChangedDelegate = null;
		}
	}

	internal sealed partial class IMaFutureEvents_EventProvider : IMaFutureEvents_Event, IDisposable
	{
		/// <summary>
		/// Weak, so subscribing to events does not keep the COM object alive. Init reads its Target
		/// on every reconnect after the connection point has been released.
		/// </summary>
		private System.WeakReference m_wkConnectionPointContainer;

		/// <summary>
		/// Sinks in the order they were added. It is null both before the first add and after the
		/// last sink is removed or the provider is disposed.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Null means disconnected. Add uses that to decide whether to call Init.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Asks the COM object for the connection point of this event interface and starts a new,
		/// empty sink list. Callers hold the provider lock.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint =
				null;

			// Interface id of the outgoing event interface, passed to FindConnectionPoint.
			Guid iid =
				new System.Guid(new byte[]
				{
					70,
					53,
					52,
					169,
					18,
					227,
					71,
					69,
					187,
					48,
					105,
					91,
					159,
					203,
					60,
					172
				});
			((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref iid, out connectionPoint);
			// Stored before the list is created, so a failing FindConnectionPoint leaves the
			// provider disconnected.
			this.m_ConnectionPoint = connectionPoint;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Each call advises a separate sink, even for a delegate that is already subscribed.
		/// Adding the same handler twice therefore makes it fire twice and needs two removes.
		/// </summary>
		public void add_MaFutureStateChanged(IMaFutureEvents_MaFutureStateChangedEventHandler SinkDelegate)
		{
			bool lockTaken = false;

			try
			{
				// Locks on the provider itself, the same monitor Dispose and remove use. Add,
				// remove and dispose never interleave.
				System.Threading.Monitor.Enter(this, ref lockTaken);

				// Reconnects lazily, both the first time and after the last remove or a Dispose.
				if (m_ConnectionPoint == null)
					Init();

				IMaFutureEvents_SinkHelper sink = new IMaFutureEvents_SinkHelper();
				int cookie = 0;

				// If Advise throws, the sink is never added to the list, so no stale cookie is
				// kept.
				m_ConnectionPoint.Advise(sink, out cookie);
				sink.m_dwCookie = cookie;
				sink.m_MaFutureStateChangedDelegate = SinkDelegate;
				this.m_aEventSinkHelpers.Add(sink);
			}
			finally
			{
				if (lockTaken) System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Detaches at most one sink, the first whose delegate equals SinkDelegate. An unknown
		/// delegate, or a call after Dispose, does nothing.
		/// </summary>
		public void remove_MaFutureStateChanged(IMaFutureEvents_MaFutureStateChangedEventHandler SinkDelegate)
		{
			bool lockTaken = false;

			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);

				if (m_aEventSinkHelpers != null)
				{
					// Count is read before removing. A value of 1 means the list becomes empty,
					// which triggers the full disconnect below.
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						do
						{
							IMaFutureEvents_SinkHelper sink = (IMaFutureEvents_SinkHelper)m_aEventSinkHelpers[i];

							// Delegate equality compares the target and the method. A new delegate
							// created from the same method and instance therefore matches the one
							// stored earlier.
							if (sink.m_MaFutureStateChangedDelegate != null &&
								sink.m_MaFutureStateChangedDelegate.Equals(SinkDelegate))
							{
								// The loop breaks right after this, so removing inside the loop
								// never shifts an index that is still in use.
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);

								// Other sinks remain, so the connection point stays advised for
								// them.
								if (count > 1)
									break;

								// Last sink gone: the connection point is released and both fields
								// are cleared, so the next add calls Init again.
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
								break;
							}
							i++;
						} while (i < count);
					}
				}
			}
			finally
			{
				if (lockTaken) System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Keeps only a weak reference. The cast throws InvalidCastException if the object does not
		/// implement IConnectionPointContainer.
		/// </summary>
		public IMaFutureEvents_EventProvider(object RCWObject)
		{
			this.m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCWObject, false);
		}

		/// <summary>
		/// Unadvises every sink still in the list and then drops the connection point. A second
		/// call finds it null and skips the work.
		/// </summary>
		public void Dispose()
		{
			lock (this)
			{
				if (this.m_ConnectionPoint != null)
				{
					// Each cookie is unadvised in list order. If one Unadvise throws, the release
					// and the clearing of the fields are skipped.
					foreach (IMaFutureEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
						this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					Marshal.ReleaseComObject(this.m_ConnectionPoint);
					this.m_ConnectionPoint = null;
					this.m_aEventSinkHelpers = null;
				}
			}
			// Runs outside the lock, after the disconnect.
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Same pattern as the state-changed sink, for the cancel-requested event, which has no
	/// arguments.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IMaPromiseEvents_SinkHelper : IMaPromiseEvents
	{
		public IMaPromiseEvents_MaPromiseCancelRequestedEventHandler m_MaPromiseCancelRequestedDelegate;
		public int m_dwCookie;

		/// <summary>
		/// Forwards to the subscribed delegate, or drops the event while none is set.
		/// </summary>
		public void MaPromiseCancelRequested()
		{
			if (m_MaPromiseCancelRequestedDelegate != null)
			{
				m_MaPromiseCancelRequestedDelegate();
				return;
			}
		}

		internal IMaPromiseEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_MaPromiseCancelRequestedDelegate = null;
		}
	}

	internal sealed partial class IMaPromiseEvents_EventProvider : IMaPromiseEvents_Event, IDisposable
	{
		private System.WeakReference m_wkConnectionPointContainer;

		private System.Collections.ArrayList m_aEventSinkHelpers;

		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Looks up the cancel-requested connection point by this interface id and starts a new
		/// sink list.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint =
				null;

			Guid iid =
				new System.Guid(new byte[]
				{
					214,
					220,
					222,
					79,
					183,
					151,
					49,
					75,
					146,
					84,
					248,
					201,
					58,
					62,
					27,
					233
				});
			((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref iid, out connectionPoint);
			this.m_ConnectionPoint = connectionPoint;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Advises one new sink for each call. Duplicates are not merged.
		/// </summary>
		public void add_MaPromiseCancelRequested(IMaPromiseEvents_MaPromiseCancelRequestedEventHandler SinkDelegate)
		{
			bool lockTaken = false;

			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);

				if (m_ConnectionPoint == null)
					Init();

				IMaPromiseEvents_SinkHelper sink = new IMaPromiseEvents_SinkHelper();
				int cookie = 0;

				m_ConnectionPoint.Advise(sink, out cookie);
				sink.m_dwCookie = cookie;
				sink.m_MaPromiseCancelRequestedDelegate = SinkDelegate;
				this.m_aEventSinkHelpers.Add(sink);
			}
			finally
			{
				if (lockTaken) System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes the first matching sink. With only one sink left, it also releases the
		/// connection point so the next add reconnects.
		/// </summary>
		public void remove_MaPromiseCancelRequested(IMaPromiseEvents_MaPromiseCancelRequestedEventHandler SinkDelegate)
		{
			bool lockTaken = false;

			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);

				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						do
						{
							IMaPromiseEvents_SinkHelper sink = (IMaPromiseEvents_SinkHelper)m_aEventSinkHelpers[i];

							if (sink.m_MaPromiseCancelRequestedDelegate != null &&
								sink.m_MaPromiseCancelRequestedDelegate.Equals(SinkDelegate))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);

								if (count > 1)
									break;

								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
								break;
							}
							i++;
						} while (i < count);
					}
				}
			}
			finally
			{
				if (lockTaken) System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Holds the event source weakly, as the other providers do.
		/// </summary>
		public IMaPromiseEvents_EventProvider(object RCWObject)
		{
			this.m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCWObject, false);
		}

		/// <summary>
		/// Unadvises every remaining sink. Repeated calls do nothing.
		/// </summary>
		public void Dispose()
		{
			lock (this)
			{
				if (this.m_ConnectionPoint != null)
				{
					foreach (IMaPromiseEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
						this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					Marshal.ReleaseComObject(this.m_ConnectionPoint);
					this.m_ConnectionPoint = null;
					this.m_aEventSinkHelpers = null;
				}
			}
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Sink for the analysis-done event. Unlike the other two, it passes an argument through.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IPhaseEngineEvents_SinkHelper : IPhaseEngineEvents
	{
		public IPhaseEngineEvents_PhaseEngineAnalysisDoneEventHandler m_PhaseEngineAnalysisDoneDelegate;
		public int m_dwCookie;

		/// <summary>
		/// AnalysisResult is handed unchanged to the subscriber.
		/// </summary>
		public void PhaseEngineAnalysisDone(PhaseEngineAnalysisType AnalysisResult)
		{
			if (m_PhaseEngineAnalysisDoneDelegate != null)
			{
				m_PhaseEngineAnalysisDoneDelegate(AnalysisResult);
				return;
			}
		}

		internal IPhaseEngineEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_PhaseEngineAnalysisDoneDelegate = null;
		}
	}

	internal sealed partial class IPhaseEngineEvents_EventProvider : IPhaseEngineEvents_Event, IDisposable
	{
		private System.WeakReference m_wkConnectionPointContainer;

		private System.Collections.ArrayList m_aEventSinkHelpers;

		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Same lazy lookup as the other providers, using this event interface's id.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint =
				null;

			Guid iid =
				new System.Guid(new byte[]
				{
					168,
					234,
					101,
					76,
					239,
					239,
					237,
					17,
					160,
					91,
					2,
					66,
					172,
					18,
					0,
					3
				});
			((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref iid, out connectionPoint);
			this.m_ConnectionPoint = connectionPoint;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Connects on demand and records the cookie of the new sink.
		/// </summary>
		public void add_PhaseEngineAnalysisDone(IPhaseEngineEvents_PhaseEngineAnalysisDoneEventHandler SinkDelegate)
		{
			bool lockTaken = false;

			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);

				if (m_ConnectionPoint == null)
					Init();

				IPhaseEngineEvents_SinkHelper sink = new IPhaseEngineEvents_SinkHelper();
				int cookie = 0;

				m_ConnectionPoint.Advise(sink, out cookie);
				sink.m_dwCookie = cookie;
				sink.m_PhaseEngineAnalysisDoneDelegate = SinkDelegate;
				this.m_aEventSinkHelpers.Add(sink);
			}
			finally
			{
				if (lockTaken) System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Only the first delegate that compares equal is detached, and emptying the list also
		/// disconnects.
		/// </summary>
		public void remove_PhaseEngineAnalysisDone(IPhaseEngineEvents_PhaseEngineAnalysisDoneEventHandler SinkDelegate)
		{
			bool lockTaken = false;

			try
			{
				System.Threading.Monitor.Enter(this, ref lockTaken);

				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < count)
					{
						do
						{
							IPhaseEngineEvents_SinkHelper sink = (IPhaseEngineEvents_SinkHelper)m_aEventSinkHelpers[i];

							if (sink.m_PhaseEngineAnalysisDoneDelegate != null &&
								sink.m_PhaseEngineAnalysisDoneDelegate.Equals(SinkDelegate))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);

								if (count > 1)
									break;

								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
								break;
							}
							i++;
						} while (i < count);
					}
				}
			}
			finally
			{
				if (lockTaken) System.Threading.Monitor.Exit(this);
			}
		}

		public IPhaseEngineEvents_EventProvider(object RCWObject)
		{
			this.m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCWObject, false);
		}

		/// <summary>
		/// Unadvises all sinks, then releases the connection point.
		/// </summary>
		public void Dispose()
		{
			lock (this)
			{
				if (this.m_ConnectionPoint != null)
				{
					foreach (IPhaseEngineEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
						this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					Marshal.ReleaseComObject(this.m_ConnectionPoint);
					this.m_ConnectionPoint = null;
					this.m_aEventSinkHelpers = null;
				}
			}
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Numeric values are fixed explicitly, so they match the values the COM side uses.
	/// </summary>
	[Guid("27A4E1EA-EFE7-11ED-A05B-0242AC120003")]
	public enum AcquisitionState
	{
		AcquisitionRunning = 0,
		AcquisitionFrameEnd = 1,
		AcquisitionScanEnd = 2
	}

	[Guid("D064DD1B-BA34-4D5C-9606-703D281E0737")]
	public enum ActivationType
	{
		PerSegment = 0,
		PerElement = 1
	}

	/// <summary>
	/// Creatable COM class. Its extern methods carry no managed body and are dispatched to the COM
	/// object through its runtime callable wrapper.
	/// </summary>
	[ComImport]
	[Guid("4D1194A1-093B-4091-8D1E-1725EE492B28")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class CancellationTokenClass : ICancellationToken, CancellationToken
	{
		/// <summary>
		/// Executed by the COM object, as are the other extern members here.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Cancel();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool IsCancelled();
	}

	/// <summary>
	/// Has no FCanCreate flag, unlike CancellationTokenClass.
	/// </summary>
	[ComImport]
	[Guid("7362F55F-E8A9-4D5F-BC0F-34651675265D")]
	[ClassInterface(ClassInterfaceType.None)]
	public class CancellationTokenDummyClass : ICancellationToken, CancellationTokenDummy
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Cancel();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern bool IsCancelled();
	}

	/// <summary>
	/// Values 0 to 4 run in declaration order.
	/// </summary>
	[Guid("39AC2663-D3BC-423C-B660-DE45A5C253A2")]
	public enum ColorPaletteType
	{
		ColorPaletteCetL20 = 0,
		ColorPaletteCetL03 = 1,
		ColorPaletteCetCbl1 = 2,
		ColorPaletteBatlowK = 3,
		ColorPaletteCetR2 = 4
	}

	/// <summary>
	/// With Pack=8, the double after the short starts at offset 8, so AtomicNumber is followed by
	/// six padding bytes. Field order must not change, because it defines the memory layout shared
	/// with COM.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	[Guid("B1C3EF2F-3A37-4222-B50D-4FD86238BB8C")]
	public struct CompositionItem
	{
		public short AtomicNumber;
		public double NetCounts;
		public double BackgroundCounts;
		public double WeightPercentage;
		public double AtomicPercentage;
		public double KRatio;
	}

	[Guid("FF761BA2-AC63-4B5D-9E86-8CF37DD98D0B")]
	public enum EdsCoatingMaterialType
	{
		EdsCoatingMaterialNone = 0,
		EdsCoatingMaterialAluminum = 1
	}

	[Guid("F15FB525-220E-4374-B317-372A135C7094")]
	public enum EdsContactMaterialType
	{
		EdsContactMaterialGold = 0,
		EdsContactMaterialAluminum = 1,
		EdsContactMaterialNickel = 2,
		EdsContactMaterialSddStnd = 3,
		EdsContactMaterialSddLelmt = 4,
		EdsContactMaterialSddAmptek = 5
	}

	[Guid("DD761BA2-AC63-4B5D-9E86-8CF37DD98D0B")]
	public enum EdsContaminationType
	{
		EdsContaminationNone = 0,
		EdsContaminationOil = 1,
		EdsContaminationWater = 2
	}

	[Guid("22761BA2-AC63-4B5D-9E86-8CF37DD98D0B")]
	public enum EdsCorrectionType
	{
		EdsCorrectionNone = 0,
		EdsCorrectionProza = 1,
		EdsCorrectionZaf = 2,
		EdsCorrectionCliffLorimer = 3,
		EdsCorrectionCliffLorimerAbs = 4
	}

	[ComImport]
	[Guid("DC36389E-7A7F-4CF8-A03F-37F4DFE9A0E1")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class EdsDescriptorBuilderClass : IEdsDescriptorBuilder, EdsDescriptorBuilder
	{
		/// <summary>
		/// The metadata is passed in only, and the COM side returns a new descriptor interface.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IEdsDescriptor Build([In][MarshalAs(UnmanagedType.Interface)] IQuantMetadata inMetadata);
	}

	[Guid("BB761BA2-AC63-4B5D-9E86-8CF37DD98D0B")]
	public enum EdsDetectorSubType
	{
		EdsDetectorSubUnset = 0,
		EdsDetectorSubFirst = 1,
		EdsDetectorSubSecond = 2,
		EdsDetectorSubThird = 3
	}

	[Guid("75761BA2-AC63-4B5D-9E86-8CF37DD98D0B")]
	public enum EdsDetectorType
	{
		EdsDetectorSilicon = 0,
		EdsDetectorGermanium = 1,
		EdsDetectorSiliconDrift = 2
	}

	/// <summary>
	/// Pack=2 aligns Energy to two bytes after Origin, which keeps entries compact when many events
	/// are marshaled together.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=2)]
	[Guid("D115AA42-E75B-4174-9892-F02E06DB4C69")]
	public struct EdsEvent
	{
		public MaPoint Origin;
		public ushort Energy;
	}

	[ComImport]
	[Guid("1CA0E616-14CC-4B64-8705-BC42D2591E31")]
	[ClassInterface(ClassInterfaceType.None)]
	public class EdsExdirLoaderClass : IEdsExdirLoader, EdsExdirLoader
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IEdsDescriptor LoadDescriptor();
	}

	[Guid("11761BA2-AC63-4B5D-9E86-8CF37DD98D0B")]
	public enum EdsFitType
	{
		EdsFitFilterWoStandards = 0,
		EdsFitFilterWithStandards = 1,
		EdsFitGaussWoStandards = 2,
		EdsFitGaussWithStandards = 3
	}

	/// <summary>
	/// ELF_K, ELF_L and ELF_M equal K, L and M, so ToString and Enum.GetName may return either name
	/// for those values. Compare the values, not the strings.
	/// </summary>
	public enum EdsLineFamily
	{
		EdsLineFamilyAbsent = 0,
		EdsLineFamilyK = 1,
		EdsLineFamilyL = 2,
		EdsLineFamilyM = 3,
		EdsLineFamilyN = 4,

		// The names the callers use for the same families.
		ELF_K = EdsLineFamilyK,
		ELF_L = EdsLineFamilyL,
		ELF_M = EdsLineFamilyM,
	}

	[Guid("154A9C0A-15DE-474D-A516-3C458ECD2BF2")]
	public enum EdsProbabilityType
	{
		EdsProbabilityPossible = 0,
		EdsProbabilityPresent = 1
	}

	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("ABAFE7F0-61AA-456B-11B2-D733B1D3D5A9")]
	public partial class EdsSpectrumReaderClass : IEdsSpectrumReader, EdsSpectrumReader
	{
		/// <summary>
		/// Returns the counts as a SAFEARRAY of unsigned 32-bit values, marshaled into a managed
		/// uint array.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI4)]
		[return: ComAliasName("BraroTec.Microanalysis.gen.EdsSpectrum")]
		public virtual extern uint[] CalculateRectangleSpectrum([In] MaRectangleR inArea, [In] double inCapRatio);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI4)]
		public virtual extern uint[] CalculateLineSpectrum([In] MaLineR inLine, [In] double Width, [In] uint segments, [In] double capRatio);

		/// <summary>
		/// The polygon is passed as a SAFEARRAY of point records, one element per vertex.
		/// </summary>
		[return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI4)]
		[return: ComAliasName("BraroTec.Microanalysis.gen.EdsSpectrum")]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern uint[] CalculatePolygonSpectrum([In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD)][ComAliasName("BraroTec.Microanalysis.gen.MaPolygonR")] MaPointR[] inArea, [In] double inCapRatio);

		/// <summary>
		/// A COM method that happens to be named Finalize. It is declared as an ordinary virtual
		/// method, not as a destructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Finalize();
	}

	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("AB572BB6-3A5C-9966-12AB-A1B8FF184842")]
	public class EdsSpectrumReaderFactoryClass : IEdsSpectrumReaderFactory, EdsSpectrumReaderFactory
	{
		/// <summary>
		/// The path is marshaled as a BSTR. Bin count and bin size go across as 16-bit values.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern EdsSpectrumReader CreateSpectrumReader([In] [MarshalAs(UnmanagedType.BStr)] string inFilePath, [In] ushort inNumberOfBins, [In] ushort inBinSize);
	}

	/// <summary>
	/// Pack=8 keeps TotalCounts on an eight-byte boundary after Resolution.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	[Guid("8B65AA42-E7AF-4174-6647-402E91DB4C69")]
	public struct EdsStorageInfo
	{
		public MaResolution Resolution;
		public ulong TotalCounts;
	}

	[ComImport]
	[Guid("882FE7F0-61CE-45ED-8699-D731BD13D2B5")]
	[ClassInterface(ClassInterfaceType.None)]
	public class EdsStreamWriterClass : IEdsStreamWriter, EdsStreamWriter
	{
		/// <summary>
		/// Each call sends one SAFEARRAY of unsigned 16-bit values.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Push([In] [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI2)] ushort[] inData);

		/// <summary>
		/// Like the reader's Finalize, this is a COM call and not the .NET finalizer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Finalize();

		/// <summary>
		/// A separate COM call from Finalize.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Discard();
	}
}
