/*
 * Declares monochromator control: a state whose change event is reached through Events, read-only
 * X and Y shift offsets, and focus. The offsets and focus are exposed as their own types. The user
 * setters take plain doubles, so X and Y offsets are set together in one call.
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
    public interface IMonochromator
    {
        IMonochromatorEvents Events { get; }
        MonochromatorState State { get; }
        MonochromatorShiftOffset ShiftOffsetX { get; }
        MonochromatorShiftOffset ShiftOffsetY { get; }
        MonochromatorFocus Focus { get; }
        void SetUserShiftOffset(double shiftOffsetX, double shiftOffsetY);
        void SetUserFocus(double value);
    }
}
