/*
 * Bundles one category message: a message type plus whichever of the category, its previous
 * parent, the users it is shared to, the new and old entity relation and an error text that
 * message needs. Each constructor fills the members for one message shape and leaves the rest
 * null, and the DataMember properties expose all seven members for data contract serialization.
 * Equals compares every member, using EquatableUtils for the user list, and the ==/!= overloads
 * route through Equals so that comparisons between a record and an object agree with it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Relation;
using PELDEBEX.Utils.Common;

namespace PELDEBEX.ServerCluster.Client
{
    /// <summary>
    /// Marked both DataContract and Serializable, so data contract serialization writes only the
    /// DataMember properties, while binary serialization works on the private fields.
    /// </summary>
    [DataContract]
    [Serializable]
    public class CategoryClientRecord : IEquatable<CategoryClientRecord>
    {
        private Category m_category;
        private Category m_oldParentCategory;
        private CategoryMessageType m_messageType;
        /// <summary>
        /// Holds the caller's list instance as given, so later changes to that list show through
        /// this record.
        /// </summary>
        private List<Guid> m_shareToUsers;
        private EntityRelation m_relation;
        private EntityRelation m_oldRelation;
        /// <summary>
        /// No constructor fills this; it is set only through the property.
        /// </summary>
        private string m_exceptionMessage;
        [DataMember]
        public Category Category
        {
            get
            {
                return m_category;
            }
            set
            {
                m_category = value;
            }
        }
        [DataMember]
        public Category OldParentCategory
        {
            get
            {
                return m_oldParentCategory;
            }
            set
            {
                m_oldParentCategory = value;
            }
        }
        [DataMember]
        public CategoryMessageType MessageType
        {
            get
            {
                return m_messageType;
            }
            set
            {
                m_messageType = value;
            }
        }
        [DataMember]
        public List<Guid> ShareToUsers
        {
            get
            {
                return m_shareToUsers;
            }
            set
            {
                m_shareToUsers = value;
            }
        }
        [DataMember]
        public EntityRelation Relation
        {
            get
            {
                return m_relation;
            }
            set
            {
                m_relation = value;
            }
        }
        [DataMember]
        public EntityRelation OldRelation
        {
            get
            {
                return m_oldRelation;
            }
            set
            {
                m_oldRelation = value;
            }
        }
        [DataMember]
        public string ExceptionMessage
        {
            get
            {
                return m_exceptionMessage;
            }
            set
            {
                m_exceptionMessage = value;
            }
        }
        public CategoryClientRecord()
        {
        }
        /// <summary>
        /// Sharing shape: Relation, OldRelation, OldParentCategory and ExceptionMessage stay null.
        /// </summary>
        public CategoryClientRecord(Category category, CategoryMessageType messageType, List<Guid> users)
        {
            Category = category;
            MessageType = messageType;
            ShareToUsers = users;
        }
        /// <summary>
        /// ShareToUsers, OldParentCategory and OldRelation stay null.
        /// </summary>
        public CategoryClientRecord(Category category, CategoryMessageType messageType, EntityRelation er)
        {
            Category = category;
            MessageType = messageType;
            Relation = er;
        }
        /// <summary>
        /// Same as the sharing constructor, plus the previous parent category.
        /// </summary>
        public CategoryClientRecord(Category category, Category oldParent, CategoryMessageType messageType, List<Guid> users)
        {
            Category = category;
            OldParentCategory = oldParent;
            MessageType = messageType;
            ShareToUsers = users;
        }
        /// <summary>
        /// Keeps both the new and the previous relation, while ShareToUsers and OldParentCategory
        /// stay null.
        /// </summary>
        public CategoryClientRecord(Category category, CategoryMessageType messageType, EntityRelation newRelation, EntityRelation oldRelation)
        {
            Category = category;
            MessageType = messageType;
            Relation = newRelation;
            OldRelation = oldRelation;
        }

        public bool Equals(CategoryClientRecord other)
        {
            if ((object)other == (object)this)
            {
                return true;
            }
            // other == null binds to the (CategoryClientRecord, CategoryClientRecord) operator,
            // which tests references before calling Equals, so this does not recurse.
            if (other == null)
            {
                return false;
            }
            // The four object members are compared with ==, so their own operators decide.
            // ShareToUsers goes through EquatableUtils.IsListEqual, and ExceptionMessage uses
            // string value equality.
            return Category == other.Category && OldParentCategory == other.OldParentCategory && MessageType == other.MessageType && EquatableUtils.IsListEqual(ShareToUsers, other.ShareToUsers) && Relation == other.Relation && OldRelation == other.OldRelation && ExceptionMessage == other.ExceptionMessage;
        }
        public override bool Equals(object obj)
        {
            if (obj == (object)this) { return true; }
            if (obj == null) { return false; }
            // Exact type match: an instance of a derived class never equals a plain
            // CategoryClientRecord here, even with the same members.
            if (obj.GetType() != GetType()) { return false; }
            return Equals((CategoryClientRecord)obj);
        }
        /// <summary>
        /// Two nulls give true through the reference check, and exactly one null gives false
        /// without calling Equals.
        /// </summary>
        public static bool operator ==(CategoryClientRecord obj1, CategoryClientRecord obj2)
        {
            if ((object)obj1 == (object)obj2)
            {
                return true;
            }
            if ((object)obj1 == null || (object)obj2 == null)
            {
                return false;
            }
            return obj1.Equals(obj2);
        }
        public static bool operator !=(CategoryClientRecord obj1, CategoryClientRecord obj2)
        {
            return !(obj1 == obj2);
        }
        /// <summary>
        /// Lets a record be compared with a value typed as object. The non-null case goes through
        /// Equals(object), so any non-record object compares false at its type check.
        /// </summary>
        public static bool operator ==(CategoryClientRecord obj1, object obj2)
        {
            if ((object)obj1 == obj2)
            {
                return true;
            }
            if ((object)obj1 == null || obj2 == null)
            {
                return false;
            }
            return obj1.Equals(obj2);
        }
        public static bool operator !=(CategoryClientRecord obj1, object obj2)
        {
            return !(obj1 == obj2);
        }
        /// <summary>
        /// Mirror of the previous overload with the operands swapped. It calls Equals on the record
        /// side, since obj1 may be of any type.
        /// </summary>
        public static bool operator ==(object obj1, CategoryClientRecord obj2)
        {
            if (obj1 == (object)obj2)
            {
                return true;
            }
            if (obj1 == null || (object)obj2 == null)
            {
                return false;
            }
            return obj2.Equals(obj1);
        }
        public static bool operator !=(object obj1, CategoryClientRecord obj2)
        {
            return !(obj1 == obj2);
        }


        /// <summary>
        /// Folds the member hashes by multiplying by 397 and XORing in the next one. Category is
        /// left out, which stays consistent with Equals because every hashed member is also
        /// compared. Overflow wraps in the default unchecked context.
        /// </summary>
        public override int GetHashCode()
        {
            return ((((((((EquatableUtils.GetObjectHashCode(OldParentCategory) * 397) ^ MessageType.GetHashCode()) * 397) ^ EquatableUtils.GetListHashCode(ShareToUsers)) * 397) ^ EquatableUtils.GetObjectHashCode(Relation)) * 397) ^ EquatableUtils.GetObjectHashCode(OldRelation)) * 397 ^ (ExceptionMessage != null ? ExceptionMessage.GetHashCode() : 0);
        }
    }
}
