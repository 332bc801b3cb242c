/*
 * Holds three colour strings, Min, Middle and Max, each with change notification through
 * DataModelBase. Each setter compares ordinally and raises PropertyChanged only when the text
 * actually differs. The Guid key comes from the DataModelBase constructor.
 */
using System;
using System.ComponentModel;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    public class Heatmap : DataModelBase
    {
        private string _min;

        public string Min
        {
            get => _min;
            set
            {
                // Ordinal comparison is case-sensitive, so replacing "abc" with "ABC" raises
                // PropertyChanged.
                if (string.Equals(_min, value, StringComparison.Ordinal))
                {
                    return;
                }

                _min = value;

                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Min)));
            }
        }

        private string _middle;

        public string Middle
        {
            get => _middle;
            set
            {
                if (string.Equals(_middle, value, StringComparison.Ordinal))
                {
                    return;
                }

                _middle = value;

                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Middle)));
            }
        }

        private string _max;

        public string Max
        {
            get => _max;
            set
            {
                if (string.Equals(_max, value, StringComparison.Ordinal))
                {
                    return;
                }

                _max = value;

                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Max)));
            }
        }
    }
}
