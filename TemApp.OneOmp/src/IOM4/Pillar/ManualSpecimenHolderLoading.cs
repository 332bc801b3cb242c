/*
 * Adapts the stage's manual specimen-holder loading workflow to IManualSpecimenHolderLoading. The
 * constructor associates five handlers with the stage events and pushes that association onto
 * DisposeStack, so its lifetime follows that stack. Each stage callback is forwarded to a private
 * event by posting the invocation to the platform event dispatcher, so subscribers run when the
 * dispatcher processes it. The explicit interface members wrap the protected virtual members in
 * COMUtils.Try with StageException and a message naming the member, which lets subclasses override
 * behaviour without repeating that wrapping.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rendario;
using Rendario.Applications.Common.Omp.Interface;
using IomStageRCW;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.IOM4.Extensions;
using ISpecimenHolder = Rendario.Applications.Common.Omp.Interface.ISpecimenHolder;


namespace TemApp.OneOmp.IOM4.Pillar
{
	public class ManualSpecimenHolderLoading : SpecimenHolderLoading, IManualSpecimenHolderLoading
	{
		/// <summary>
		/// These events are private and reachable only through the explicit
		/// IManualSpecimenHolderLoading accessors further down.
		/// </summary>
		private event EventHandler<EventArgs<bool>> HolderDetected;

		private event EventHandler<EventArgs<bool>> CableDetected;

		private event EventHandler<System.EventArgs> ConnectCable;

		private event EventHandler<EventArgs<bool>> SelectHolder;

		private event EventHandler<System.EventArgs> RemoveHolder;

		public ManualSpecimenHolderLoading(IDisposeStack disposeStack, IPlatformAccess platformAccess,
		                                   IInstrument instrument, IomStageRCW.IStage iomStage, IStageEvents_Event iomStageEvents)
			: base(disposeStack, platformAccess, instrument, iomStage, iomStageEvents)
		{
			// Subscribing in the constructor means events can arrive as soon as construction
			// finishes, before any caller has attached a handler. Such raises find a null event
			// and do nothing.
			SubscribeToEvents(iomStageEvents);
		}

		/// <inheritdoc />
		protected virtual IEnumerable<ISpecimenHolder> AvailableSpecimenHolders
			=> CacheProperty(() => IOMStage.AvailableSpecimenHolders.Cast<IomStageRCW.SpecimenHolder>()
			                               .Select(x => new Rendario.Applications.Common.Omp.Interface.SpecimenHolder(x.Name,
				                               x.Type.ToOmpHolder(),
				                               x.AxisType.ToOmpHolderAxisType(),
				                               x.AxisMovement.ToOmpHolderAxisMovement()))
			                               .ToList<ISpecimenHolder>());

		/// <inheritdoc />
		protected virtual IEnumerable<ISpecimenHolder> SelectableSpecimenHolders
		{
			// An iterator, unlike the cached list above, so the stage's selectable holders are
			// read afresh each time this is enumerated, and only when it is enumerated.
			get
			{
				// Because the iterator is lazy, stage access happens during enumeration. The
				// interface member forces that enumeration with ToReadOnlyCopy inside
				// COMUtils.Try, so stage errors are translated there.
				foreach (var specimenHolder in IOMStage.SelectableSpecimenHolders.Cast<IomStageRCW.SpecimenHolder>())
				{
					yield return new Rendario.Applications.Common.Omp.Interface.SpecimenHolder(specimenHolder.Name, specimenHolder.Type.ToOmpHolder(), specimenHolder.AxisType.ToOmpHolderAxisType(),specimenHolder.AxisMovement.ToOmpHolderAxisMovement());
				}
			}
		}

		/// <inheritdoc />
		protected virtual bool IsHolderDetected => IOMStage.IsHolderDetected;

		/// <inheritdoc />
		protected virtual bool IsCableDetected => IOMStage.IsCableDetected;

		/// <inheritdoc />
		protected virtual bool InSelectHolderState => IOMStage.InSelectHolderState;

		/// <inheritdoc />
		protected virtual bool HolderInserted
		{
			// Write-only: the stage is told a holder was inserted, and there is no getter to read
			// it back.
			set { IOMStage.HolderInserted = value; }
		}

		/// <inheritdoc />
		protected virtual bool CableConnected
		{
			set { IOMStage.CableConnected = value; }
		}

		/// <inheritdoc />
		protected virtual void SelectSpecimenHolder(ISpecimenHolder specimenHolder)
		{
			// Holders are matched by name, ignoring case under the invariant culture, and only the
			// first match is selected. If no selectable holder has that name, a StageException is
			// thrown, for example when a holder is available but not currently selectable.
			var found = false;

			foreach (IomStageRCW.SpecimenHolder holder in IOMStage.SelectableSpecimenHolders)
			{
				if (string.Equals(holder.Name, specimenHolder.Name, StringComparison.InvariantCultureIgnoreCase))
				{
					IOMStage.SelectSpecimenHolder(holder);
					found = true;
					break;
				}
			}

			if (!found)
			{
				throw new StageException("Specimen holder is not in the list of selectable holders.");
			}
		}

		protected void RaiseHolderDetected(bool value)
		{
			// The value is captured when posted, but the null check on the event happens when the
			// dispatcher runs the action, so handlers attached in between still receive it.
			PlatformAccess.EventDispatcher.Post(() => HolderDetected?.Invoke(this, new EventArgs<bool>(value)));
		}

		protected void RaiseCableDetected(bool value)
		{
			PlatformAccess.EventDispatcher.Post(() => CableDetected?.Invoke(this, new EventArgs<bool>(value)));
		}

		protected void RaiseConnectCable()
		{
			PlatformAccess.EventDispatcher.Post(() => ConnectCable?.Invoke(this, System.EventArgs.Empty));
		}

		protected void RaiseSelectHolder(bool value)
		{
			PlatformAccess.EventDispatcher.Post(() => SelectHolder?.Invoke(this, new EventArgs<bool>(value)));
		}

		protected void RaiseRemoveHolder()
		{
			PlatformAccess.EventDispatcher.Post(() => RemoveHolder?.Invoke(this, System.EventArgs.Empty));
		}

		private void SubscribeToEvents(IStageEvents_Event iomStageEvents)
		{
			// Associate wires the five handlers in this order: holder detected, cable detected,
			// connect cable, select holder, remove holder. Its result goes onto DisposeStack so
			// the association is released with the other tracked disposables.
			DisposeStack.Push(iomStageEvents.Associate(OnHolderDetected,
			                                           OnCableDetected,
			                                           OnConnectCable,
			                                           OnSelectHolder,
			                                           OnRemoveHolder));
		}

		private void OnHolderDetected(bool value)
		{
			RaiseHolderDetected(value);
		}

		private void OnCableDetected(bool value)
		{
			RaiseCableDetected(value);
		}

		private void OnConnectCable()
		{
			RaiseConnectCable();
		}

		private void OnSelectHolder(bool value)
		{
			RaiseSelectHolder(value);
		}

		private void OnRemoveHolder()
		{
			RaiseRemoveHolder();
		}

		#region IManualSpecimenHolderLoading

		/// <inheritdoc />
		event EventHandler<EventArgs<bool>> IManualSpecimenHolderLoading.HolderDetected
		{
			add { HolderDetected += value; }
			remove { HolderDetected -= value; }
		}

		/// <inheritdoc />
		event EventHandler<EventArgs<bool>> IManualSpecimenHolderLoading.CableDetected
		{
			add { CableDetected += value; }
			remove { CableDetected -= value; }
		}

		/// <inheritdoc />
		event EventHandler<System.EventArgs> IManualSpecimenHolderLoading.ConnectCable
		{
			add { ConnectCable += value; }
			remove { ConnectCable -= value; }
		}

		/// <inheritdoc />
		event EventHandler<EventArgs<bool>> IManualSpecimenHolderLoading.SelectHolder
		{
			add { SelectHolder += value; }
			remove { SelectHolder -= value; }
		}

		/// <inheritdoc />
		event EventHandler<System.EventArgs> IManualSpecimenHolderLoading.RemoveHolder
		{
			add { RemoveHolder += value; }
			remove { RemoveHolder -= value; }
		}

		/// <inheritdoc />
		IList<ISpecimenHolder> IManualSpecimenHolderLoading.AvailableSpecimenHolders
			=> COMUtils.Try(() => AvailableSpecimenHolders.ToReadOnlyCopy(), typeof(StageException),
			                x => ErrorCodes.OverrideCOMMessage(x, nameof(AvailableSpecimenHolders)));

		/// <inheritdoc />
		IList<ISpecimenHolder> IManualSpecimenHolderLoading.SelectableSpecimenHolders
			=> COMUtils.Try(() => SelectableSpecimenHolders.ToReadOnlyCopy(), typeof(StageException),
			                x => ErrorCodes.OverrideCOMMessage(x, nameof(SelectableSpecimenHolders)));

		/// <inheritdoc />
		bool IManualSpecimenHolderLoading.IsHolderDetected => COMUtils.Try(() => IsHolderDetected,
		                                                                   typeof(StageException),
		                                                                   x => ErrorCodes.OverrideCOMMessage(x,
			                                                                   nameof(IsHolderDetected)));

		/// <inheritdoc />
		bool IManualSpecimenHolderLoading.IsCableDetected => COMUtils.Try(() => IsCableDetected, typeof(StageException),
		                                                                  x => ErrorCodes.OverrideCOMMessage(x,
			                                                                  nameof(IsCableDetected)));

		/// <inheritdoc />
		bool IManualSpecimenHolderLoading.InSelectHolderState => COMUtils.Try(() => InSelectHolderState,
		                                                                      typeof(StageException),
		                                                                      x => ErrorCodes.OverrideCOMMessage(x,
			                                                                      nameof(InSelectHolderState)));

		/// <inheritdoc />
		bool IManualSpecimenHolderLoading.HolderInserted
		{
			set
			{
				// COMUtils.Try wraps this setter so a stage failure surfaces as a StageException
				// carrying the overridden message named after HolderInserted.
				COMUtils.Try(() => HolderInserted = value, typeof(StageException),
				             x => ErrorCodes.OverrideCOMMessage(x, nameof(HolderInserted)));
			}
		}

		/// <inheritdoc />
		bool IManualSpecimenHolderLoading.CableConnected
		{
			set
			{
				COMUtils.Try(() => CableConnected = value, typeof(StageException),
				             x => ErrorCodes.OverrideCOMMessage(x, nameof(CableConnected)));
			}
		}

		/// <inheritdoc />
		void IManualSpecimenHolderLoading.SelectSpecimenHolder(ISpecimenHolder specimenHolder)
		{
			// Any StageException thrown by the name lookup, including the not-found case, also
			// passes through COMUtils.Try with a message override naming SelectSpecimenHolder.
			COMUtils.Try(() => SelectSpecimenHolder(specimenHolder), typeof(StageException),
			             x => ErrorCodes.OverrideCOMMessage(x, nameof(SelectSpecimenHolder)));
		}

		#endregion
	}
}
