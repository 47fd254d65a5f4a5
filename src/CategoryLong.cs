/*
 * Wraps a Category together with the entity that owns it, the business entities linked to it and
 * the users it is shared to. The IObjectBase<Guid> Id and the Version, Timestamp and IsRemoved
 * properties read straight from the wrapped Category and fall back to defaults when it is null,
 * and their setters discard the value. Equality compares all four stored members through
 * EquatableUtils, and the hash code mixes the same four.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.Utils.Common;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Entity;

namespace PELDEBEX.ServerCluster.Client
{
    [Serializable]
    public class CategoryLong : NotifiableObject, IEquatable<CategoryLong>, IObjectBase, IObjectBase<Guid>
    {
        private Category m_category;
        /// <summary>
        /// Written as Object.Entity because a bare Entity inside this namespace resolves to the
        /// PELDEBEX.ServerCluster.Entity namespace.
        /// </summary>
        private Object.Entity m_ownerEntity;
        private List<Object.Entity> m_businessEntities;
        private List<Guid> m_sharedToUsers;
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
        public Object.Entity OwnerEntity
        {
            get
            {
                return m_ownerEntity;
            }
            set
            {
                m_ownerEntity = value;
            }
        }
        public List<Object.Entity> BusinessEntities
        {
            get
            {
                return m_businessEntities;
            }
            set
            {
                m_businessEntities = value;
            }
        }
        public List<Guid> SharedToUsers
        {
            get
            {
                return m_sharedToUsers;
            }
            set
            {
                m_sharedToUsers = value;
            }
        }

        /// <summary>
        /// Explicit implementation, so callers reach Id only through an IObjectBase&lt;Guid&gt;
        /// reference. Without a Category it reports Guid.Empty, and the empty setter leaves
        /// Category untouched.
        /// </summary>
        Guid IObjectBase<Guid>.Id
        {
            get { return Category?.Id ?? Guid.Empty; }
            set { }
        }
        /// <summary>
        /// Mirrors Category.Version, giving 0 when Category is null; assigning has no effect.
        /// </summary>
        public int Version
        {
            get { return Category?.Version ?? default(int); }
            set { }
        }

        /// <summary>
        /// Gives DateTime.MinValue when Category is null; the setter ignores its value.
        /// </summary>
        public DateTime Timestamp
        {
            get { return Category?.Timestamp ?? DateTime.MinValue; }
            set { }
        }

        /// <summary>
        /// Gives false when Category is null, so a wrapper with no Category reads as not removed.
        /// </summary>
        public bool IsRemoved
        {
            get { return Category?.IsRemoved ?? false; }
            set { }
        }

        public bool Equals(CategoryLong other)
        {
            if ((object)other == (object)this)
            {
                return true;
            }
            if (other == null)
            {
                return false;
            }
            // Unlike CategoryClientRecord, the single members go through IsObjectEqual rather than
            // ==. Id, Version, Timestamp and IsRemoved add nothing, since they derive from
            // Category.
            return EquatableUtils.IsObjectEqual(Category, other.Category) && EquatableUtils.IsObjectEqual(OwnerEntity, other.OwnerEntity) && EquatableUtils.IsListEqual(BusinessEntities, other.BusinessEntities) && EquatableUtils.IsListEqual(SharedToUsers, other.SharedToUsers);
        }

        public override bool Equals(object obj)
        {
            if (obj == (object)this) { return true; }
            if (obj == null) { return false; }
            // Exact type match: a derived instance never equals a plain CategoryLong.
            if (obj.GetType() != GetType()) { return false; }
            return Equals((CategoryLong)obj);
        }
        public static bool operator ==(CategoryLong obj1, CategoryLong obj2)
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
        public static bool operator !=(CategoryLong obj1, CategoryLong obj2)
        {
            return !(obj1 == obj2);
        }
        public static bool operator ==(CategoryLong obj1, object obj2)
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
        public static bool operator !=(CategoryLong obj1, object obj2)
        {
            return !(obj1 == obj2);
        }
        /// <summary>
        /// Mirror of the previous overload; it calls Equals on the CategoryLong side because obj1
        /// may be any type.
        /// </summary>
        public static bool operator ==(object obj1, CategoryLong obj2)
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
        public static bool operator !=(object obj1, CategoryLong obj2)
        {
            return !(obj1 == obj2);
        }

        public override int GetHashCode()
        {
            // Uses the same multiply-by-397-and-XOR fold over the four members Equals compares, so
            // records that compare equal hash alike as long as the EquatableUtils hash helpers
            // agree with its comparers.
            return (((((EquatableUtils.GetObjectHashCode(Category) * 397) ^ EquatableUtils.GetObjectHashCode(OwnerEntity)) * 397) ^ EquatableUtils.GetListHashCode(BusinessEntities)) * 397) ^ EquatableUtils.GetListHashCode(SharedToUsers);
        }

        /// <summary>
        /// Starts both lists empty rather than null, though the setters can still replace them with
        /// null.
        /// </summary>
        public CategoryLong()
        {
            m_businessEntities = new List<Object.Entity>();
            m_sharedToUsers = new List<Guid>();
        }
    }
}
