using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Welteren.Utils.Common.Databases;

namespace Rendario.Applications.SelveLix.BasicTypes.Models
{
    public abstract class DataModelBase : INotifyPropertyChanged
    {
        private Guid _guid;

        [Key]
        [Column("Id")]
        [Obsolete]
        public Guid Guid
        {
            get => _guid;
            set
            {
                if (_guid == value)
                {
                    return;
                }

                _guid = value;

                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Guid)));
            }
        }

        protected DataModelBase()
        {
            Guid = DatabaseGuidFactory.NextSequentialGuid();
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        [System.CodeDom.Compiler.GeneratedCode("PropertyChanged.Fody", "3.4.0.0")]
        [System.Diagnostics.DebuggerNonUserCode]
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            RaisePropertyChanged(new PropertyChangedEventArgs(propertyName));
        }
    }
}
