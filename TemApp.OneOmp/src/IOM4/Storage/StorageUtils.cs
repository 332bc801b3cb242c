/*
 * Finds storage-information devices on an instrument. It views the instrument as IInstrument4_3
 * and its acquisition as IAcquisitionObjectmodel2. It then asks for devices by the
 * IStorageInformation interface GUID and keeps those that implement that interface. A null view
 * along the way, no devices, or any exception all give an empty array.
 */
using Iom4AcquisitionRCW;
using IomAcquisitionConnectionRCW;
using IomCoreRCW;
using TemApp.Core.Utilities.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TemApp.OneOmp.IOM4.Storage
{
    public static class StorageUtils
    {
        public static IStorageInformation[] FindStorageInformation(this IInstrument4 iomInstrument4)
        {
            try
            {
                var iomInstrument = iomInstrument4.As<IInstrument4_3>();
                var iomAcquisition = iomInstrument?.Acquisition.As<IAcquisitionObjectmodel2>();
                var devices = iomAcquisition?.FindDevices(typeof(IStorageInformation).GUID);
                if (devices == null || devices.Count == 0)
                    return Array.Empty<IStorageInformation>();

                var ret = new List<IStorageInformation>();
                foreach (object device in devices)
                {
                    // Devices that do not implement the interface are dropped.
                    if (device is IStorageInformation storageInformation)
                        ret.Add(storageInformation);
                }

                return ret.ToArray();
            }
            catch
            {
                return Array.Empty<IStorageInformation>();
            }
        }
    }
}
