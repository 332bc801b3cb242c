/*
 * Base for serializable parameter groups that re-raise changes from child parameter objects as
 * their own PropertyChanged events. Subclasses provide a map from child runtime type to a property
 * name, and hook OnChildParameterChanged to their children's events. A change from a mapped child
 * raises "Name.Property" and then "Name"; any other child's change is raised under the child's
 * property name alone.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System;
using System.Runtime.Serialization;

namespace Maps.Mineralogy.Plugin.Common.TileSetParameters
{
    /// <Summary>
    /// Contains the mineralogy specific parameters for a tile set.
    /// </Summary>
    [Serializable]
    [DataContract(IsReference = true)]
    public abstract class BaseSerializedMineralogyParameter : INotifyPropertyChanged
    {
        protected abstract Dictionary<Type, string> GetChildParameterTypeToNameMapping();
        protected abstract void AttachToChildParameterChangeEvents();

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void OnChildParameterChanged(object sender, PropertyChangedEventArgs e)
        {
            // Lookup uses the exact runtime type, so a subclass of a mapped type isn't matched and
            // falls to the plain branch.
            var senderType = sender.GetType();
            // The mapping is requested again on every child change.
            var childTypeToName = GetChildParameterTypeToNameMapping();

            if (childTypeToName.ContainsKey(senderType))
            {
                // For a child mapped to "Detector" raising "Gain", listeners get "Detector.Gain"
                // first and then "Detector".
                OnPropertyChanged(childTypeToName[senderType] + "." + e.PropertyName);
                OnPropertyChanged(childTypeToName[senderType]);
            }
            else
            {
                OnPropertyChanged(e.PropertyName);
            }
        }
    }
}
