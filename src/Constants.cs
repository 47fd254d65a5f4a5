/*
 * Small serializable client records: prompt settings, a product and version pair, and string keys
 * for comment fields.
 */
using System;
using System.Runtime.Serialization;

namespace PELDEBEX.ServerCluster.Client
{
    [Serializable]
    public class ClientPrompt
    {
        /// <summary>
        /// Left at 0 by the constructor, while LogItemsConfirmDelete gets 4.
        /// </summary>
        public int ListItemsConfirmDelete;
        public int LogItemsConfirmDelete;
        public ClientPrompt()
        {
            LogItemsConfirmDelete = 4;
        }
    }

    [Serializable, DataContract]
    public class NewVersionClientRecord
    {
        /// <summary>
        /// Leaves Product and Version null.
        /// </summary>
        public NewVersionClientRecord()
        {
        }

        public NewVersionClientRecord(string product, string version)
        {
            Product = product;
            Version = version;
        }

        [DataMember]
        public string Product { get; set; }
        [DataMember]
        public string Version { get; set; }
    }

    public class Constants
    {
        public class Comment
        {
            /// <summary>
            /// Each key's value is spelled the same as its member name.
            /// </summary>
            public const string CommentId = "CommentId";
            public const string BinaryFileId = "BinaryFileId";
            public const string ItemId = "ItemId";
            public const string ItemType = "ItemType";
            public const string Name = "Name";
            public const string Timestamp = "Timestamp";
        }
    }
}
