using System;
using System.Runtime.Serialization;

namespace PELDEBEX.ServerCluster.Object
{
    /// <summary>
    /// An object known by a key of type TKey.
    /// </summary>
    public interface IObjectBase<TKey>
    {
        TKey Id { get; set; }
    }

    /// <summary>
    /// An object known by a Guid, with the version, timestamp and removal state the server keeps
    /// for it.
    /// </summary>
    public interface IObjectBase : IObjectBase<Guid>
    {
        int Version { get; set; }
        DateTime Timestamp { get; set; }
        bool IsRemoved { get; set; }
    }

    /// <summary>
    /// A person or firm that owns, shares or takes part in an item.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Entity
    {
    }

    /// <summary>
    /// The kinds of item the server keeps.
    /// </summary>
    public enum ItemType
    {
        Category,
        Company,
        Contact,
        Project,
        Task,
        Calendar,
        Opportunity
    }

    /// <summary>
    /// Marks a class whose members are mapped to item fields by [Field].
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ItemAttribute : Attribute
    {
    }

    /// <summary>
    /// Maps a field or property to the item field of the given name; Type gives the stored type
    /// where the member's own type does not say it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class FieldAttribute : Attribute
    {
        public FieldAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
        public Type Type { get; set; }
    }
}
