/*
 * Adapts an IOM autoloader object, passed in as a plain object, to the application's autoloader
 * abstractions. Each factory method converts the object with As to one versioned interface and
 * either wraps it or returns an unavailable result. Where ThrowWhenNull follows the conversion, a
 * missing interface raises an exception instead of yielding a null wrapper. The buffer cycle is
 * built only when the instrument's temperature control is available. The extension methods turn
 * IOM status details into action and step pairs, and convert between the IOM one-based slot enum
 * and zero-based indices.
 */
#region

using Rendario.Applications.Common.Logging;
using Rendario.Applications.Common.Omp.Interface;
using DaldeFen;
using System;
using TemApp.Core.Utilities.Extensions;
using TemApp.Core.Utilities.Interfaces;
using TemApp.Core.Utilities.Tasks;
using TemApp.OneOmp.Base;
using IomAutoLoader3_1 = TemApp.OneOmp.IOM4.SampleLoading.IomAutoLoader3_1;
using ITemperatureControl = Rendario.Applications.Common.Omp.Interface.ITemperatureControl;
using TemApp.OneOmp.Generic.SampleLoading;
using TemApp.OneOmp.Interfaces;
using TemApp.OneOmp.Interfaces.SampleLoading;

#endregion

namespace TemApp.OneOmp.IOM4.SampleLoading
{
    /// <summary>
    /// Binds the generic buffer-cycle base to the IAutoloader2_1 interface; the only behaviour it
    /// adds is how a cycle is started, while the base class decides when StartBufferCycle is
    /// called.
    /// </summary>
    public class AutoLoaderBufferCycle2_1 : AutoLoaderBufferCycleBase<IAutoloader2_1>
    {
        public AutoLoaderBufferCycle2_1(IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument,
            IAutoloader2_1 iomAutoLoader) : base(disposeStack, platformAccess, instrument, iomAutoLoader)
        {
        }

        protected override void StartBufferCycle()
        {
            // The cycle is run through the loader's vacuum subsystem rather than on the loader
            // itself.
            IOMAutoLoader.AutoloaderVacuum.BufferCycle.Run();
        }
    }

    /// <summary>
    ///     Contains utility methods for the IOM AutoLoader interface.
    /// </summary>
    public static class AutoLoaderUtils
    {
        /// <summary>
        /// One logger shared by all the static methods, created when the class is first used.
        /// </summary>
        private static ILogMessage Log { get; } = new LogMessage(Constants.LogOriginator, typeof(AutoLoaderUtils));

        /// <summary>
        ///     Get the IOM auto loader provider
        /// </summary>
        /// <param name="disposeStack">The dispose stack.</param>
        /// <param name="platformAccess">Provides access to the shared kernel.</param>
        /// <param name="iomAutoLoader">Reference to the IOM auto loader.</param>
        /// <param name="temServerVersion">The TEM server version.</param>
        /// <returns>An auto loader interface implementation.</returns>
        public static IIomAutoLoader GetIomAutoLoader(IDisposeStack disposeStack, IPlatformAccess platformAccess,
            IInstrument instrument, object iomAutoLoader, Version temServerVersion)
        {
            // Whatever version is passed, the result is the 3.1 adapter; if the object does not
            // provide IAutoloader3_1, ThrowWhenNull throws with the name "IOMIAutoLoader3_1".
            return new IOM4.SampleLoading.IomAutoLoader3_1(disposeStack, platformAccess, instrument,
                iomAutoLoader.As<IAutoloader3_1>()
                    .ThrowWhenNull("IOMIAutoLoader3_1"));
        }

        /// <summary>
        ///     Gets the auto loader buffer cycle.
        /// </summary>
        /// <param name="disposeStack">A stack of disposable objects.</param>
        /// <param name="iomAutoLoader">The loader.</param>
        /// <param name="temServerVersion">The TEM server version.</param>
        /// <returns>An autoloader buffer cycle.</returns>
        public static IAutoLoaderBufferCycle GetAutoLoaderBufferCycle(IDisposeStack disposeStack,
            IPlatformAccess platformAccess, IInstrument instrument, object iomAutoLoader, Version temServerVersion)
        {
            // Temperature control is checked before the loader object is touched, so an instrument
            // without it gets the shared unavailable singleton even when the loader itself could
            // run a buffer cycle.
            if (!instrument.TemperatureControl.IsAvailable)
            {
                Log.Developer1.Information(
                    $"Temperature control not available, returning {nameof(UnAvailableAutoLoaderBufferCycle)}.");
                return UnAvailableAutoLoaderBufferCycle.Instance;
            }

            // With temperature control present, the object must provide IAutoloader2_1; otherwise
            // ThrowWhenNull throws instead of returning a cycle.
            return new AutoLoaderBufferCycle2_1(disposeStack, platformAccess, instrument,
                iomAutoLoader.As<IAutoloader2_1>().ThrowWhenNull("IOMIAutoLoader2_1"));
        }

        /// <summary>
        ///     Get the supported temperature control
        /// </summary>
        /// <param name="disposeStack">The dispose stack.</param>
        /// <param name="iomAutoLoader">The iom auto loader.</param>
        /// <returns>A temperature control or an unavailable result.</returns>
        public static TemApp.Core.Utilities.Tasks.Result<ITemperatureControl> GetSupportedTemperatureControl(
            IDisposeStack disposeStack, IPlatformAccess platformAccess, IInstrument instrument, object iomAutoLoader)
        {
            // Prefers the 2.1 interface's TemperatureControl and falls back to IAutoloader2; if
            // the object implements neither, the conditional access yields null.
            var iomTemperatureControl = iomAutoLoader is IAutoloader2_1 iomIAutoLoader_2_1
                ? iomIAutoLoader_2_1.TemperatureControl
                : (iomAutoLoader as IAutoloader2)?.TemperatureControl;

            // Only a control that also implements ITemperatureControl3 is wrapped; a null control
            // fails this type test too, so loaders without any temperature control end in the
            // failure result.
            if (iomTemperatureControl is ITemperatureControl3)
            {
                return Result.Ok<ITemperatureControl>(new IOM4.SampleLoading.TemperatureControl(disposeStack,
                    platformAccess, instrument, iomTemperatureControl));
            }

            // The failure result carries no value and a message naming the missing interface, so
            // callers must check success before using the value.
            return new Result<ITemperatureControl>(false, null, $"{nameof(ITemperatureControl3)} is not supported.");
        }

        /// <summary>
        /// Builds a tuple whose slot field holds the step's position within a loading or unloading
        /// sequence, 0 to 11 for each, and -1 for states that have no step. The tuple becomes the
        /// AutoLoaderStatusDetail return type through a conversion. For example,
        /// eSTATUS_DETAIL_LOADING_PICK_UP_SAMPLE gives (Loading, 4) and
        /// eSTATUS_DETAIL_UNLOADING_ROTATE_ARM gives (Unloading, 8). Any value not listed,
        /// including future IOM values, falls to (Other, -1). additionalInfo is passed through
        /// unchanged and may be null.
        /// </summary>
        public static AutoLoaderStatusDetail ToAutoLoaderStatusDetail(this enStatusDetails statusDetail,
            string? additionalInfo)
        {
            return statusDetail switch
            {
                enStatusDetails.eSTATUS_DETAIL_OK => (action: AutoLoaderAction.Done, slot: -1,
                    additionalInfo),
                enStatusDetails.eSTATUS_DETAIL_INITIALIZING => (action: AutoLoaderAction.Initializing,
                    slot: -1, additionalInfo),
                enStatusDetails.eSTATUS_DETAIL_DOCKING => (action: AutoLoaderAction.Docking, slot: -1,
                    additionalInfo),
                enStatusDetails.eSTATUS_DETAIL_UNDOCKING => (action: AutoLoaderAction.UnDocking,
                    slot: -1,
                    additionalInfo),
                enStatusDetails.eSTATUS_DETAIL_MAPPING_SLOT =>
                    (action: AutoLoaderAction.MappingSlot, slot: -1, additionalInfo),
                enStatusDetails.eSTATUS_DETAIL_CARTRIDGE_TO_POSITION => (action: AutoLoaderAction.Loading,
                    slot: 0, additionalInfo),
                enStatusDetails.eSTATUS_DETAIL_CARTRIDGE_INTO_POSITION => (action: AutoLoaderAction.Loading,
                    slot: 1, additionalInfo),
                enStatusDetails.eSTATUS_DETAIL_LOADING_GRIPPER_CLOSE_FIRST => (action: AutoLoaderAction.Loading,
                    slot: 2, additionalInfo),
                enStatusDetails.eSTATUS_DETAIL_LOADING_INTO_CARTRIDGE => (action: AutoLoaderAction.Loading,
                    slot: 3, additionalInfo),
                enStatusDetails.eSTATUS_DETAIL_LOADING_PICK_UP_SAMPLE => (action: AutoLoaderAction.Loading,
                    slot: 4, additionalInfo),
                enStatusDetails.eSTATUS_DETAIL_LOADING_INTO_POSITION => (action: AutoLoaderAction.Loading,
                    slot: 5, additionalInfo),
                enStatusDetails.eSTATUS_DETAIL_LOADING_GRIPPER_OPEN => (action: AutoLoaderAction.Loading,
                    slot: 6, additionalInfo),
                enStatusDetails.eSTATUS_DETAIL_LOADING_RETRACT_ARM => (action: AutoLoaderAction.Loading,
                    slot: 7, additionalInfo),
                enStatusDetails.eSTATUS_DETAIL_LOADING_LIFT_ARM => (action: AutoLoaderAction.Loading,
                    slot: 8, additionalInfo),
                enStatusDetails.eSTATUS_DETAIL_LOADING_PREPARE_ARM => (action: AutoLoaderAction.Loading,
                    slot: 9, additionalInfo),
                enStatusDetails.eSTATUS_DETAIL_LOADING_CLOSE_GRIPPER => (action: AutoLoaderAction.Loading,
                    slot: 10, additionalInfo),
                enStatusDetails.eSTATUS_DETAIL_LOADING_MOVE_TO_POSITION => (action: AutoLoaderAction.Loading,
                    slot: 11, additionalInfo),
                enStatusDetails.eSTATUS_DETAIL_UNLOADING_ARM_TO_GRAB => (action: AutoLoaderAction.Unloading,
                    slot: 0, additionalInfo),
                enStatusDetails.eSTATUS_DETAIL_UNLOADING_ARM_INTO_POSITION => (action: AutoLoaderAction.Unloading,
                    slot: 1, additionalInfo),
                enStatusDetails.eSTATUS_DETAIL_UNLOADING_GRIPPER_OPEN_FIRST => (action: AutoLoaderAction.Unloading,
                    slot: 2, additionalInfo),
                enStatusDetails.eSTATUS_DETAIL_UNLOADING_ARM_GRAB_SAMPLE => (action: AutoLoaderAction.Unloading,
                    slot: 3, additionalInfo),
                enStatusDetails.eSTATUS_DETAIL_UNLOADING_INTO_POSITION => (action: AutoLoaderAction.Unloading,
                    slot: 4, additionalInfo),
                enStatusDetails.eSTATUS_DETAIL_UNLOADING_CLOSE_GRIPPER => (action: AutoLoaderAction.Unloading,
                    slot: 5, additionalInfo),
                enStatusDetails.eSTATUS_DETAIL_UNLOADING_RETRACT_ARM => (action: AutoLoaderAction.Unloading,
                    slot: 6, additionalInfo),
                enStatusDetails.eSTATUS_DETAIL_UNLOADING_LIFT_ARM => (action: AutoLoaderAction.Unloading,
                    slot: 7, additionalInfo),
                enStatusDetails.eSTATUS_DETAIL_UNLOADING_ROTATE_ARM => (action: AutoLoaderAction.Unloading,
                    slot: 8, additionalInfo),
                enStatusDetails.eSTATUS_DETAIL_UNLOADING_PICK_UP_SAMPLE => (action: AutoLoaderAction.Unloading,
                    slot: 9, additionalInfo),
                enStatusDetails.eSTATUS_DETAIL_UNLOADING_INTO_CARTRIDGE => (action: AutoLoaderAction.Unloading,
                    slot: 10, additionalInfo),
                enStatusDetails.eSTATUS_DETAIL_UNLOADING_TO_CARTRIDGE => (action: AutoLoaderAction.Unloading,
                    slot: 11, additionalInfo),
                enStatusDetails.eSTATUS_DETAIL_END_ACCESS_OCTAGON => (action: AutoLoaderAction.EndAccessOctagon,
                    slot: -1, additionalInfo),
                _ => (action: AutoLoaderAction.Other, slot: -1, additionalInfo),
            };
        }


        /// <summary>
        ///     Converts the index to an IOM AutoLoaderSlotInfo
        /// </summary>
        /// <param name="index">The zero based index.</param>
        /// <returns>The IOM slot information.</returns>
        public static enAutoloaderSlotInfo ToIomAutoLoaderSlotInfo(int index)
        {
            // The range check must run before the cast, because casting an int to an enum in C#
            // accepts any integer without validation.
            index.ThrowWhenOutOfRange(0, Constants.MaxCartridgeIndex, nameof(index));
            // For example, index 0 becomes enum value 1 and index 2 becomes 3. ToOmpSlotIndex
            // reverses this by subtracting 1 and does no range check of its own.
            return (enAutoloaderSlotInfo)(index + 1); // enAutoloaderSlotInfo does not include the 0 index.
        }


        /// <summary>
        ///     Converts the IOM AutoLoaderSlotInfo to an zero based index.
        /// </summary>
        /// <param name="slotInfo">The IOM slot information enum.</param>
        /// <returns>The integer representation of the slot information.</returns>
        public static int ToOmpSlotIndex(this enAutoloaderSlotInfo slotInfo)
        {
            // The IOM SlotInfo is not zero based
            return (int)slotInfo - 1;
        }
    }
}
