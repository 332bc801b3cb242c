/*
 * Maps each training-side request to its URL path, kept in the member's Description attribute.
 */
using System.ComponentModel;

namespace MLWS.Interfaces
{
    /// <summary>
    /// Training, data and configuration endpoints of the ML web server; the Description is the path.
    /// </summary>
    public enum TrainApiEnum
    {
        [Description("/train/v1/list-data")] ListData,
        [Description("/train/v1/list-classes")] ListClasses,
        [Description("/train/v1/list-class-models")] ListClassModels,
        /// <summary>
        /// ListClassesAndModels is served at "/train/v1/configure", so this path does not follow
        /// the member name.
        /// </summary>
        [Description("/train/v1/configure")] ListClassesAndModels,
        [Description("/train/v1/list-metadata")] ListMetaData,
        [Description("/train/v1/get-all-data")] GetAllData,
        [Description("/train/v1/get-data")] GetData,
        /// <summary>
        /// Version is the only path outside "/train/v1"; it is "/version".
        /// </summary>
        [Description("/version")] Version,
        [Description("/train/v1/aza-configuration")] AZAConfiguration,
        [Description("/train/v1/server-configuration")] ServerConfiguration,
        /// <summary>
        /// The singular path serves one trained device and the plural path on the next member
        /// serves all of them; the two differ only by the final "s".
        /// </summary>
        [Description("/train/v1/trained-device-configuration")] TrainedDeviceConfiguration,
        [Description("/train/v1/trained-device-configurations")] AllTrainedDeviceConfigurations,
        [Description("/train/v1/device-configuration")] DeviceConfiguration,
        [Description("/train/v1/latest-promoted-model")] LatestPromotedModel
    }
}
