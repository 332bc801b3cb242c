using System;
using System.Collections.Generic;


namespace Maps.Plugins.Interfaces
{
    /// <summary>
    /// Represents a holder used for fiducial alignment
    /// </summary>
    public interface IHolderInfo
    {
        /// <summary>
        /// Identifies the holder; IHolderDefinition.HolderGuid holds the same kind of id.
        /// </summary>
        Guid HolderGuid { get; }

        string Name { get; }

        string VersionNumber { get; }

        /// <summary>
        /// True for a holder defined by the user.
        /// </summary>
        bool UserDefined { get; }

        /// <summary>
        /// Gets the name of this microscope holder's manufacturer.
        /// </summary>
        string Manufacturer { get; }

        /// <summary>
        /// Gets the part number of this microscope holder.
        /// </summary>
        string MfrPartNumber { get; }

        /// <summary>
        /// Gets the last time this microscope holder was modified.
        /// </summary>
        DateTime TimeStamp { get; }

        /// <summary>
        /// Returns the available sample area definitions.
        /// </summary>
        List<ISampleAreaDefinition> SampleAreaDefinitons { get; }

        /// <summary>
        /// Indicate if the holder support fiducial alignment
        /// </summary>
        bool HasFiducials { get; }
    }
}
