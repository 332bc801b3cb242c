/*
 * Bindable holder for a standard's index, choice and stage position. Each setter stores the value
 * and then raises PropertyChanged with its own property name through CallerMemberName, even when
 * the value is unchanged. HasPosition is derived from StandardPosition and raises no event of its
 * own.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Rendario.Applications.Perseus.Base.Types;
using Maps.Common.Annotations;

namespace Maps.Mineralogy.Plugin.Common
{
    public class StandardInfo : INotifyPropertyChanged
    {
        private Position standardPosition;

        private int standardIndex;
        private StandardChoice standardChoice;

        public int StandardIndex
        {
            get => standardIndex;
            set
            {
                standardIndex = value;
                OnPropertyChanged();
            }
        }

        public StandardChoice StandardChoice
        {
            get => standardChoice;
            set
            {
                standardChoice = value;
                OnPropertyChanged();
            }
        }

        public Position StandardPosition
        {
            get => standardPosition;
            set
            {
                this.standardPosition = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Tracks StandardPosition, but binding clients are only notified of the StandardPosition
        /// change, not of a HasPosition change.
        /// </summary>
        public bool HasPosition => !StandardPosition.IsEmpty;

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
