using System;
using System.IO;
using System.Runtime.Serialization;

namespace PELDEBEX.ServerCluster.Common
{
    /// <summary>
    /// Base of items that are copied whole: Clone gives a deep copy made by a data contract
    /// round trip, so the copy shares no list or member object with the original.
    /// </summary>
    [Serializable]
    public abstract class CloneableItem<T> : ICloneable where T : CloneableItem<T>
    {
        public T Clone()
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, this);
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }
}
