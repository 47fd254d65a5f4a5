/*
 * Pairs a contact owner, a message type and an optional category id into a data-contract record
 * with value equality. Equals compares those three members, and the ==/!= overloads reduce to
 * ReferenceEquals checks plus Equals. GetHashCode folds the same three members, so equal records
 * hash alike and can serve as dictionary keys.
 */
using System;
using System.Runtime.Serialization;
using PELDEBEX.Utils.Common;
using PELDEBEX.ServerCluster.Entity;

namespace PELDEBEX.ServerCluster.Client
{
    [Serializable] 
    [DataContract]
    public class ContactClientRecord
    {
        private ContactOwner m_contactOwner;
        private ContactMessageType m_messageType;
        /// <summary>
        /// Guid.Empty is the value when no category is given, as with the two-argument constructor.
        /// </summary>
        private Guid m_categoryId = Guid.Empty;

        public ContactClientRecord()
        {
        }

        /// <summary>
        /// CategoryId stays Guid.Empty with this constructor.
        /// </summary>
        public ContactClientRecord(ContactOwner contactOwner, ContactMessageType messageType)
        {
            ContactOwner = contactOwner;
            MessageType = messageType;
        }

        public ContactClientRecord(ContactOwner contactOwner, ContactMessageType messageType, Guid categoryId)
        {
            ContactOwner = contactOwner;
            MessageType = messageType;
            CategoryId = categoryId;
        }

        [DataMember] 
        public ContactOwner ContactOwner 
        {            
            get { return m_contactOwner; }
            set { m_contactOwner = value; }
        }

        [DataMember] 
        public ContactMessageType MessageType
        {
            get { return m_messageType; }
            set { m_messageType = value; }
        }

        [DataMember] 
        public Guid CategoryId
        {
            get { return m_categoryId; }
            set { m_categoryId = value; }
        }

        /// <summary>
        /// This is a plain overload, because the class declares no IEquatable. Only callers holding
        /// a ContactClientRecord static type reach it directly; others go through Equals(object).
        /// </summary>
        public bool Equals(ContactClientRecord other)
        {
            // ReferenceEquals, not ==: operator ==(ContactClientRecord, ContactClientRecord) calls
            // Equals again for two different instances, so == here would never return. The same
            // instance returns true without reaching the field comparison.
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (other == null)
            {
                return false;
            }
            // ContactOwner and MessageType are compared with their types' ==, and CategoryId by
            // Guid value.
            return ContactOwner == other.ContactOwner &&
                MessageType == other.MessageType &&
                CategoryId == other.CategoryId;
        }

        #region Object Overrides

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, this))
            {
                return true;
            }
            if (obj == null)
            {
                return false;
            }
            // Requires an exact type match, so a subclass instance is never equal through this
            // path.
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((ContactClientRecord)obj);
        }

        public static bool operator ==(ContactClientRecord obj1, ContactClientRecord obj2)
        {
            if (ReferenceEquals(obj1, obj2))
            {
                return true;
            }
            // If exactly one operand is null the result is false without calling Equals; the case
            // of two nulls already returned true above.
            if (ReferenceEquals(obj1, null) || ReferenceEquals(obj2, null))
            {
                return false;
            }
            return obj1.Equals(obj2);
        }

        public static bool operator !=(ContactClientRecord obj1, ContactClientRecord obj2)
        {
            return !(obj1 == obj2);
        }

        public static bool operator ==(ContactClientRecord obj1, object obj2)
        {
            if (ReferenceEquals(obj1, obj2))
            {
                return true;
            }
            if (ReferenceEquals(obj1, null) || ReferenceEquals(obj2, null))
            {
                return false;
            }
            // obj2 is typed object, so this binds to Equals(object) and its type check.
            return obj1.Equals(obj2);
        }

        public static bool operator !=(ContactClientRecord obj1, object obj2)
        {
            return !(obj1 == obj2);
        }

        public static bool operator ==(object obj1, ContactClientRecord obj2)
        {
            if (ReferenceEquals(obj1, obj2))
            {
                return true;
            }
            if (ReferenceEquals(obj1, null) || ReferenceEquals(obj2, null))
            {
                return false;
            }
            // Calls Equals on the ContactClientRecord operand to keep the result independent of
            // operand order.
            return obj2.Equals(obj1);
        }

        public static bool operator !=(object obj1, ContactClientRecord obj2)
        {
            return !(obj1 == obj2);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Uses the same multiply-by-397-and-XOR fold, with unchecked so overflow wraps.
                // With a ContactOwner hash of 0 and a MessageType hash of 5, the second step gives
                // 0 * 397 ^ 5 = 5.
                var result = EquatableUtils.GetObjectHashCode(ContactOwner);
                result = (result * 397) ^ MessageType.GetHashCode();
                result = (result * 397) ^ CategoryId.GetHashCode();
                return result;
            }
        }
        #endregion
    }
}
