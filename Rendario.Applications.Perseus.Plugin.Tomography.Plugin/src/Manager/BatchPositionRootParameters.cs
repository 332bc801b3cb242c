/*
 * Bindable root settings of a batch position session. The file path, session id and identity key
 * are persisted through DataContract, while the active-gRPC-session flag lives only in memory.
 * Each setter assigns its field and then raises PropertyChanged.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Rendario.Applications.Perseus.Plugin.Tomography.Plugin.Manager
{
    [DataContract]
    public class BatchPositionRootParameters : INotifyPropertyChanged
    {
        [DataMember]
        string filePath;

        [DataMember]
        string sessionId;

        [DataMember]
        string identityKey;

        /// <summary>
        /// Has no [DataMember], so the flag is not serialized; after deserialization it is false
        /// until something sets it.
        /// </summary>
        bool isActiveGrpcSession;

        public string FilePath
        {
            get => this.filePath;
            set
            {
                this.filePath = value;
                OnPropertyChanged();
            }
        }
        public string SessionId
        {
            get => this.sessionId;
            set
            {
                this.sessionId = value;
                OnPropertyChanged();
            }
        }
        public string IdentityKey
        {
            get => this.identityKey;
            set
            {
                this.identityKey = value;
                OnPropertyChanged();
            }
        }

        public bool IsActiveGrpcSession
        {
            get => this.isActiveGrpcSession;
            set
            {
                this.isActiveGrpcSession = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The caller's property name arrives through CallerMemberName, so setting SessionId raises
        /// PropertyChanged with "SessionId".
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
