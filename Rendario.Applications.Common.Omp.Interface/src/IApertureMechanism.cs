/*
 * Contract for a mechanism that holds a list of apertures, one of which is selected. Callers
 * select an aperture with SelectAperture, move the mechanism with Insert or Retract, and enable or
 * disable it. SelectedApertureChanged signals a new selection, and ApertureMechanismStateChanged
 * carries the mechanism id and its new state. IsRetractable and IsBlocked are exposed for callers
 * to check, and phase plate presets are stepped one at a time with
 * SelectNextPhasePlatePresetPosition.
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
    public interface IApertureMechanism
    {
        event System.EventHandler SelectedApertureChanged;
        event System.EventHandler<ApertureMechanismStateChangedEventArgs> ApertureMechanismStateChanged;
        ApertureMechanismId Id { get; }
        string Name { get; }
        ApertureMechanismType Type { get; }
        ApertureMechanismState State { get; }
        bool IsRetractable { get; }
        Vector StripPosition { get; }
        IList<IAperture> Apertures { get; }
        IAperture SelectedAperture { get; }
        int CurrentPhasePlatePresetPosition { get; }
        void Disable();
        void Enable();
        bool IsBlocked { get; }
        void Insert();
        void Retract();
        void SelectAperture(IAperture aperture);
        void SelectNextPhasePlatePresetPosition();
    }
}
