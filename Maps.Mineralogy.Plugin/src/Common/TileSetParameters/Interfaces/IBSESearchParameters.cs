/*
 * Declares the BSE search settings. They cover a flag for using ranges, the range list with add,
 * remove and clear operations, non-target particle parameters, and copying from another instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces {
    public interface IBSESearchParameters : INotifyPropertyChanged
    {
        bool UseBSESearchRanges { get; set; }
        /// <summary>
        /// The list has only a getter, and changes go through the methods below.
        /// </summary>
        IList<IBSESearchRange> BSESearchRanges { get; }
        INonTargetParticleParameters NonTargetParticleParameters { get; }

        void AddBSESearchRange(IBSESearchRange newSearchRange);
        void RemoveBSESearchRange(IBSESearchRange searchRangeToRemove);
        void ClearAllBSESearchRanges();
        void CopyFrom(IBSESearchParameters otherParameters);
        /// <summary>
        /// Collection changes are reported through this event, separately from the property-change
        /// notifications.
        /// </summary>
        event EventHandler<CollectionChangeEventArgs> SearchRangeCollectionChanged;
    }
}
