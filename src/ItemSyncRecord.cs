/*
 * Pairs an ItemType with a list of ItemRelation objects so both travel together as one
 * serializable data contract.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Relation;

namespace PELDEBEX.ServerCluster.Client
{
    [Serializable]
    [DataContract]
    public class ItemSyncRecord
    {
        [DataMember]
        public IList<ItemRelation> ItemRelations { get; set; }
        [DataMember]
        public ItemType ItemType { get; set; }

        public ItemSyncRecord()
        {
        }
        /// <summary>
        /// Stores the caller's list reference as given, so later changes to that list show through
        /// this record.
        /// </summary>
        public ItemSyncRecord(ItemType itemType, IList<ItemRelation> itemRelations)
        {
            ItemType = itemType;
            ItemRelations = itemRelations;
        }
    }
}
