using System;
using System.Collections.Generic;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Linq;

namespace Maps.Mineralogy.Plugin.Common.TileSetParameters
{
    /// <summary>
    /// Class that implements the IBSESearchParameters interface. It encapsulates the list of custom bse search ranges to use as well as any
    /// non-target particle render colors. Any changes to the list of bse search ranges or non-target particle render
    /// colors will notify subscribed handlers of the change.
    /// </summary>
    [KnownType(typeof(NonTargetParticleParameters))]
    [DataContract(IsReference = true)]
    [Serializable]
    public class BSESearchParameters : BaseSerializedMineralogyParameter, IBSESearchParameters
    {
        [DataMember]
        private bool useBSESearchRanges;
        [DataMember]
        private List<IBSESearchRange> bseSearchRanges;
        [DataMember]
        private INonTargetParticleParameters nonTargetParticleParameters;

        /// <summary>
        /// flag that when set to true will limit segmentation only to regions of the search range(s)
        /// </summary>
        public bool UseBSESearchRanges
        {
            get { return useBSESearchRanges; }
            set
            {
                if(useBSESearchRanges != value)
                {
                    useBSESearchRanges = value;
                    // Turning the ranges off keeps the existing non-target settings; they are only
                    // created, never discarded.
                    if(value && nonTargetParticleParameters == null)
                    {
                        nonTargetParticleParameters = new NonTargetParticleParameters();
                        // The new child is hooked here because the constructor's attach step ran
                        // while it was still null, so its changes would otherwise never reach this
                        // object's listeners.
                        NonTargetParticleParameters.PropertyChanged += OnChildParameterChanged;
                    }
                    OnPropertyChanged("UseBSESearchRanges");
                }
            }
        }

        /// <summary>
        /// get the list of bse search ranges
        /// </summary>
        public IList<IBSESearchRange> BSESearchRanges => bseSearchRanges;

        /// <summary>
        /// get the non-target particles settings
        /// </summary>
        public INonTargetParticleParameters NonTargetParticleParameters => nonTargetParticleParameters;

        /// <summary>
        /// event that is raised whenever the collection changes
        /// </summary>
        public event EventHandler<CollectionChangeEventArgs> SearchRangeCollectionChanged;

        public BSESearchParameters()
        {
            // The list must exist before the attach step, which walks it; a new instance starts
            // with no ranges and no non-target settings.
            bseSearchRanges = new List<IBSESearchRange>();
            AttachToChildParameterChangeEvents();
        }

        /// <summary>
        /// add new search range (at index 0 so always at the top)
        /// </summary>
        /// <param name="newSearchRange"></param>
        public void AddBSESearchRange(IBSESearchRange newSearchRange)
        {
            // Subscribing before insertion means listeners see the new range's own edits as soon
            // as it is in the list.
            newSearchRange.PropertyChanged += OnChildParameterChanged;   
            // Inserting at index 0 keeps the newest range first, so list order is newest to
            // oldest.
            bseSearchRanges.Insert(0, newSearchRange);
            OnPropertyChanged("BSESearchRanges");
            SearchRangeCollectionChanged?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Add, newSearchRange));
        }
        
        /// <summary>
        /// remove search range from list of params
        /// </summary>
        /// <param name="searchRangeToRemove"></param>
        public void RemoveBSESearchRange(IBSESearchRange searchRangeToRemove)
        {
            // Unsubscribing first stops a removed range from still raising changes on this object;
            // the events still fire when the range was not in the list.
            searchRangeToRemove.PropertyChanged -= OnChildParameterChanged;
            bseSearchRanges.Remove(searchRangeToRemove);
            OnPropertyChanged("BSESearchRanges");
            SearchRangeCollectionChanged?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Remove, searchRangeToRemove));
        }

        /// <summary>
        /// clear all the bse search ranges
        /// </summary>
        public void ClearAllBSESearchRanges()
        {
            // A fresh list is assigned rather than clearing in place, so the old ranges stay
            // subscribed to this object and any earlier reference from BSESearchRanges keeps the
            // old items.
            bseSearchRanges = new List<IBSESearchRange>();
            OnPropertyChanged("BSESearchRanges");
            // Refresh carries no element, so handlers must re-read the whole list instead of
            // expecting one item.
            SearchRangeCollectionChanged?.Invoke(this, new CollectionChangeEventArgs(CollectionChangeAction.Refresh, null));
        }
        
        #region SerializedMineralogyParameter implementation
        protected override Dictionary<Type, string> GetChildParameterTypeToNameMapping()
        {
            // Maps each child's concrete type to the property name used when reporting its changes
            // through this object.
            return new Dictionary<Type, string>
            {
                {typeof(BSESearchRange), nameof(BSESearchRanges)},
                {typeof(NonTargetParticleParameters), nameof(NonTargetParticleParameters)}
            };
        }

        protected override void AttachToChildParameterChangeEvents()
        {
            foreach(var searchRange in bseSearchRanges)
            {
                searchRange.PropertyChanged += OnChildParameterChanged;
            }

            // Non-target settings are null until the ranges are first enabled or copied in, so
            // they are skipped here.
            if(nonTargetParticleParameters != null)
            {
                NonTargetParticleParameters.PropertyChanged += OnChildParameterChanged;
            }
        }
        #endregion SerializedMineralogyParameter implementation

        /// <summary>
        /// on deserialization init vars if they are null
        /// </summary>
        /// <param name="context"></param>
        [OnDeserialized]
        void OnDeserialized(StreamingContext context)
        {
            // Data saved without a range list still yields an empty, usable list.
            if(bseSearchRanges == null)
            {
                bseSearchRanges = new List<IBSESearchRange>();
            }
            // Handlers are not stored with the data, so every child must be subscribed again after
            // loading.
            AttachToChildParameterChangeEvents();
        }

        public void CopyFrom(IBSESearchParameters otherParameters)
        {
            // Setting through the property raises a change and may create default non-target
            // settings before they are copied.
            UseBSESearchRanges = otherParameters.UseBSESearchRanges;

            foreach (IBSESearchRange oldRange in bseSearchRanges)
            {
                oldRange.PropertyChanged -= OnChildParameterChanged;
            }
            bseSearchRanges.Clear();

            // clone each search range rather than using a ref copy (needs to have unique reference until it is explicitly copied)
            foreach (IBSESearchRange searchRange in otherParameters.BSESearchRanges)
            {
                // Ranges replace the current ones and are added straight to the list so no Add
                // event or change notice is raised per range.
                BSESearchRanges.Add(new BSESearchRange(searchRange.LowerThreshold.RawValue, searchRange.UpperThreshold.RawValue, searchRange.Name));
            }

            if (otherParameters.NonTargetParticleParameters != null)
            {
                // A new non-target object replaces any existing one without unhooking the old one.
                nonTargetParticleParameters = new NonTargetParticleParameters();
                NonTargetParticleParameters.CopyFrom(otherParameters.NonTargetParticleParameters);
            }

            // This reattaches every child, so a non-target object kept from before the copy ends
            // up subscribed more than once and reports each change repeatedly.
            AttachToChildParameterChangeEvents();
        }
    }
}
