using System;
using System.ComponentModel;

namespace PELDEBEX.Utils.Common
{
    /// <summary>
    /// Base of objects that tell listeners when a property changes. The event is not serialized,
    /// so listeners never travel with the object.
    /// </summary>
    [Serializable]
    public abstract class NotifiableObject : INotifyPropertyChanged
    {
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
