using System;
using System.Runtime.Serialization;

namespace PELDEBEX.ServerCluster.Relation
{
    /// <summary>
    /// A link between an entity and a category, company or project.
    /// </summary>
    [Serializable]
    [DataContract]
    public class EntityRelation
    {
    }

    /// <summary>
    /// A link between two items.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ItemRelation
    {
    }
}
