/*
 * Declares the steps of loading a specimen holder by hand. Events carry holder and cable detection
 * flags, and requests to connect the cable, select a holder and remove the holder. The caller
 * answers through the write-only HolderInserted and CableConnected properties and through
 * SelectSpecimenHolder. IsHolderDetected, IsCableDetected and InSelectHolderState give the current
 * state without waiting for an event. Available and selectable holders are kept as two separate
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Rendario.Applications.Common.Omp.Interface.HelperClasses;
using Rendario.Applications.Common.Omp.Interface.Interface;
using Rendario.Applications.Common.Omp.Interface.SampleLoading;
using Rendario.Applications.Common.Omp.Interface.Types;
using Rendario.Applications.Common.Omp.Interface.VibrationManagement;
using Rendario.Applications.Common.Types;
using Rendario.Imaging;
using Rendario.SharedObjects;
using Rendario.Common.gen;
using TemApp.Core.Utilities.Interfaces;
using Rendario.Types;
using System.Threading.Tasks;
using TemApp.Core.Utilities.Tasks;

namespace Rendario.Applications.Common.Omp.Interface
{
    public interface IManualSpecimenHolderLoading
    {
        event EventHandler<EventArgs<bool>> HolderDetected;
        event EventHandler<EventArgs<bool>> CableDetected;
        event EventHandler<System.EventArgs> ConnectCable;
        event EventHandler<EventArgs<bool>> SelectHolder;
        event EventHandler<System.EventArgs> RemoveHolder;
        IList<ISpecimenHolder> AvailableSpecimenHolders { get; }
        IList<ISpecimenHolder> SelectableSpecimenHolders { get; }
        bool IsHolderDetected { get; }
        bool IsCableDetected { get; }
        bool InSelectHolderState { get; }
        bool HolderInserted { set; }
        bool CableConnected { set; }
        void SelectSpecimenHolder(ISpecimenHolder specimenHolder);
    }
}
