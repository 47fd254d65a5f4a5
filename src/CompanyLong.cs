/*
 * Bundles one Company record with its contact details, owner, IM account, extension, metadata and
 * sharing list, so they move and compare as a unit. Identity, version, timestamp and removal state
 * are read through to the wrapped Company, and the setters for them discard the value. Equality
 * and hashing are value based: single members are compared with their types' == operator and lists
 * through EquatableUtils. Every ==/!= overload reduces to ReferenceEquals checks plus a call to
 * Equals. The constructor fills only the email, phone, post address and shared-user lists, so the
 * other members start null.
 */
using System;
using System.Collections.Generic;
using PELDEBEX.Utils.Common;
using PELDEBEX.ServerCluster.Entity;
using PELDEBEX.ServerCluster.Extension;
using PELDEBEX.ServerCluster.IM;
using PELDEBEX.ServerCluster.MetaData;
using PELDEBEX.ServerCluster.Object;
using PELDEBEX.ServerCluster.Property;

namespace PELDEBEX.ServerCluster.Client
{
    [Serializable]
    public class CompanyLong : NotifiableObject, IEquatable<CompanyLong>, IObjectBase
    {
        /// <summary>
        /// Null after construction, unlike the four contact lists; Equals and GetHashCode hand it
        /// to EquatableUtils as it is, null included.
        /// </summary>
        private IList<Object.Entity> m_businessEntities;
        private Company m_company;
        private IList<EmailAddress> m_emailAddresses;
        private IMAccount m_imAccount;
        private Object.Entity m_ownerEntity;
        private IList<PhoneNumber> m_phoneNumbers;
        private IList<PostAddress> m_postAddresses;
        /// <summary>
        /// Ids of users the company is shared with; this list takes part in both Equals and
        /// GetHashCode.
        /// </summary>
        private IList<Guid> m_sharedToUsers;

        public Company Company
        {
            get { return m_company; }
            set { m_company = value; }
        }

        public IList<EmailAddress> EmailAddresses
        {
            get { return m_emailAddresses; }
            set { m_emailAddresses = value; }
        }

        public IList<PhoneNumber> PhoneNumbers
        {
            get { return m_phoneNumbers; }
            set { m_phoneNumbers = value; }
        }

        public IList<PostAddress> PostAddresses
        {
            get { return m_postAddresses; }
            set { m_postAddresses = value; }
        }

        public Object.Entity OwnerEntity
        {
            get { return m_ownerEntity; }
            set { m_ownerEntity = value; }
        }

        public IMAccount IMAccount
        {
            get { return m_imAccount; }
            set { m_imAccount = value; }
        }

        public IList<Object.Entity> BusinessEntities
        {
            get { return m_businessEntities; }
            set { m_businessEntities = value; }
        }

        public IList<Guid> SharedToUsers
        {
            get { return m_sharedToUsers; }
            set { m_sharedToUsers = value; }
        }

        private CompanyExtension m_extension;

        public CompanyExtension Extension
        {
            get { return m_extension; }
            set { m_extension = value; }
        }

        /// <summary>
        /// CompanyMetas takes no part in Equals or GetHashCode, so two instances that differ only
        /// in their metadata compare equal and hash alike.
        /// </summary>
        private IList<CompanyMeta> m_companyMetas;

        public IList<CompanyMeta> CompanyMetas
        {
            get { return m_companyMetas; }
            set { m_companyMetas = value; }
        }

        #region IObjectBase Members

        /// <summary>
        /// Explicit implementation, reachable only through an IObjectBase&lt;Guid&gt; reference.
        /// With no Company it yields Guid.Empty, and the empty setter means assigning an id has no
        /// effect; the id lives on Company.
        /// </summary>
        Guid IObjectBase<Guid>.Id
        {
            get { return Company?.Id ?? Guid.Empty; }
            set { }
        }

        /// <summary>
        /// Falls back to 0 when Company is null; assignments are discarded like the other
        /// IObjectBase setters here.
        /// </summary>
        public int Version
        {
            get { return Company?.Version ?? 0; }
            set { }
        }

        /// <summary>
        /// DateTime.MinValue is returned when there is no Company; the setter ignores its value.
        /// </summary>
        public DateTime Timestamp
        {
            get { return Company?.Timestamp ?? DateTime.MinValue; }
            set { }
        }

        /// <summary>
        /// An instance without a Company reports false, so it never counts as removed.
        /// </summary>
        public bool IsRemoved
        {
            get { return Company?.IsRemoved ?? false; }
            set { }
        }
        #endregion

        #region IEquatable<CompanyLong> Members

        public bool Equals(CompanyLong other)
        {
            // ReferenceEquals, not ==: operator ==(CompanyLong, CompanyLong) calls Equals again for
            // two different instances, so == here would never return.
            if (ReferenceEquals(other, this))
            {
                return true;
            }
            if (other == null)
            {
                return false;
            }
            // Members are compared in order, and the && chain stops at the first difference. Every
            // list goes through IsListEqual, while Company, OwnerEntity, Extension and IMAccount
            // use their types' ==. Extension and IMAccount are checked here but not hashed. That
            // stays consistent because equal objects still get equal hashes.
            return (Company == other.Company) &&
                   (OwnerEntity == other.OwnerEntity) &&
                   (Extension == other.Extension) &&
                   (IMAccount == other.IMAccount) &&
                   (EquatableUtils.IsListEqual(BusinessEntities, other.BusinessEntities)) &&
                   (EquatableUtils.IsListEqual(EmailAddresses, other.EmailAddresses)) &&
                   (EquatableUtils.IsListEqual(PhoneNumbers, other.PhoneNumbers)) &&
                   (EquatableUtils.IsListEqual(PostAddresses, other.PostAddresses)) &&
                   (EquatableUtils.IsListEqual(SharedToUsers, other.SharedToUsers));
        }

        #endregion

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
            // Requires an exact runtime type match, so an instance of a subclass never equals a
            // plain CompanyLong through this overload.
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((CompanyLong)obj);
        }

        /// <summary>
        /// The same instance, or two nulls, gives true. If exactly one operand is null the result
        /// is false before Equals is called, so Equals never receives null from here.
        /// </summary>
        public static bool operator ==(CompanyLong obj1, CompanyLong obj2)
        {
            if (ReferenceEquals(obj1, obj2))
            {
                return true;
            }
            if ((object)obj1 == null || (object)obj2 == null)
            {
                return false;
            }
            return obj1.Equals(obj2);
        }

        public static bool operator !=(CompanyLong obj1, CompanyLong obj2)
        {
            return !(obj1 == obj2);
        }

        /// <summary>
        /// obj2 has static type object, so obj1.Equals(obj2) binds to the Equals(object) override
        /// and its exact type check; a right side that is not a CompanyLong gives false.
        /// </summary>
        public static bool operator ==(CompanyLong obj1, object obj2)
        {
            if (ReferenceEquals(obj1, obj2))
            {
                return true;
            }
            if ((object)obj1 == null || obj2 == null)
            {
                return false;
            }
            return obj1.Equals(obj2);
        }

        public static bool operator !=(CompanyLong obj1, object obj2)
        {
            return !(obj1 == obj2);
        }
        /// <summary>
        /// Mirrors the overload above but calls Equals on the CompanyLong operand, so the result
        /// does not depend on operand order.
        /// </summary>
        public static bool operator ==(object obj1, CompanyLong obj2)
        {
            if (ReferenceEquals(obj1, obj2))
            {
                return true;
            }
            if (obj1 == null || (object)obj2 == null)
            {
                return false;
            }
            return obj2.Equals(obj1);
        }

        public static bool operator !=(object obj1, CompanyLong obj2)
        {
            return !(obj1 == obj2);
        }
        #endregion

        public override int GetHashCode()
        {
            unchecked
            {
                // Each step multiplies the running value by 397 and XORs in the next member's
                // hash; unchecked lets the product wrap instead of throwing. For example, member
                // hashes 1 and 2 give 1 * 397 ^ 2 = 399 after the second step. The order of the
                // steps affects the value.
                var result = EquatableUtils.GetObjectHashCode(Company);
                result = (result * 397) ^ EquatableUtils.GetObjectHashCode(OwnerEntity);
                result = (result * 397) ^ EquatableUtils.GetListHashCode(BusinessEntities);
                result = (result * 397) ^ EquatableUtils.GetListHashCode(EmailAddresses);
                result = (result * 397) ^ EquatableUtils.GetListHashCode(PhoneNumbers);
                result = (result * 397) ^ EquatableUtils.GetListHashCode(PostAddresses);
                result = (result * 397) ^ EquatableUtils.GetListHashCode(SharedToUsers);
                return result;
            }
        }

        /// <summary>
        /// Company, OwnerEntity, IMAccount, BusinessEntities, Extension and CompanyMetas stay null,
        /// so callers must create those before adding to them.
        /// </summary>
        public CompanyLong()
        {
            m_emailAddresses = new List<EmailAddress>();
            m_phoneNumbers = new List<PhoneNumber>();
            m_postAddresses = new List<PostAddress>();
            m_sharedToUsers = new List<Guid>();
        }
    }
}
